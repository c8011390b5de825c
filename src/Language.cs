/*
 * Sets the TextMesh on this object once at Start. The system language is read and then replaced
 * with Define.LANGUAGE_TEST, so the comparison always matches and the Japanese string is always
 * shown.
 */
using UnityEngine;

/// <summary>
/// Language 言語クラス
/// </summary>
public class Language : MonoBehaviour
{
    //===================================================================
    // Public Accessor
    //===================================================================
    public string Japanese = string.Empty;  //!< 日本語
    public string English  = string.Empty;  //!< 英語

    //===================================================================
    // Private Accessor
    //===================================================================
    private TextMesh text_mesh;

    //===================================================================
    // Game Event Function
    //===================================================================
    private void Start()
    {
        // A TextMesh must be on the same object. Since Start runs once, later edits to Japanese or
        // English are not shown.
        text_mesh = this.gameObject.GetComponent<TextMesh>();

        string lang_name = Application.systemLanguage.ToString();
        lang_name = Define.LANGUAGE_TEST;

        if( lang_name == Define.LANGUAGE_TEST )
        {
            text_mesh.text = Japanese;
        }
        else
        {
            text_mesh.text = English;
        }
    }
}
