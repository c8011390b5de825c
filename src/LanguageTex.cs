/*
 * Picks the sprite on this object by name at Start. It uses the Japanese name when the system
 * language's enum name equals Define.LANGUAGE_TEST, and the English name otherwise.
 */
using UnityEngine;

/// <summary>
/// LanguageTex 言語テクスチャ
/// </summary>
public class LanguageTex : MonoBehaviour
{
    //===================================================================
    // Public Accessor
    //===================================================================
    public string Japanese = string.Empty;  //!< 日本語
    public string English  = string.Empty;  //!< 英語

    //===================================================================
    // Private Accessor
    //===================================================================
    private tk2dSprite sprite;

    //===================================================================
    // Game Event Function
    //===================================================================
    private void Start()
    {
        sprite = this.gameObject.GetComponent<tk2dSprite>();

        // Unlike Language, this does not overwrite the system language, so a non-Japanese device
        // gets the English sprite. ToString gives the enum member name, such as Japanese.
        string lang_name = Application.systemLanguage.ToString();

        if( lang_name == Define.LANGUAGE_TEST )
        {
            // Both names must match sprite names in this sprite's collection.
            sprite.spriteId = sprite.GetSpriteIdByName( Japanese );
        }
        else
        {
            sprite.spriteId = sprite.GetSpriteIdByName( English );
        }
    }
}
