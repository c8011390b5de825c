/*
 * Drives a full-screen fade sprite. The state starts open, so Alpha falls by 0.1 per frame from 1,
 * and the object deactivates itself at 0. StartFade reactivates it with a scene name; Alpha then
 * climbs to 1, the scene load is issued once, and a spinning load effect is shown. Every frame the
 * same Alpha goes to both the sprite and per_text.
 */
using UnityEngine;

/// <summary>
/// Fade.
/// </summary>
public class Fade : MonoBehaviour
{
    //===================================================================
    // Definition
    //===================================================================
    private const int STATE_FADE_OPEN  = 0;
    private const int STATE_FADE_BLACK = 1;
    
    //===================================================================
    // Private Accessor
    //===================================================================
    private tk2dSprite FadeSprite;
    
    /// <summary>
    /// State starts at 0, STATE_FADE_OPEN, because int fields default to zero.
    /// </summary>
    private int  State;
    private bool ChangeSceneFlg;
    private AsyncOperation AO;
    
    private float  Alpha     = 1;
    private string SceneName = "Title";

    public TextMesh per_text;

    public GameObject load_effect;

    private string load_text;

    //===================================================================
    // Game Event Function
    //===================================================================
    private void Start()
    {
        FadeSprite = this.gameObject.GetComponent<tk2dSprite>();

        load_effect.SetActive(false);

        string lang_name = Application.systemLanguage.ToString();

        // This overwrites the system language read just above, so load_text always gets the
        // Japanese string.
        lang_name = "Japanese";
        if (lang_name == "Japanese")
        {
            load_text = "ロード中";
        }
        else
        {
            load_text = "Loading";
        }
        
    }
    
    private void Update()
    {
        if( State == STATE_FADE_OPEN )
        {
            if( Alpha > 0 )
            {
                // Steps of 0.1 from 1 may not land exactly on 0, so the else branch clamps Alpha
                // once it reaches zero or below; the fade takes about ten or eleven frames.
                Alpha -= 0.1f;
            }
            else
            {
                Alpha = 0;
                if( this.gameObject.activeSelf )
                {
                    this.gameObject.SetActive(false);
                }
            }
        }
        
        if( State == STATE_FADE_BLACK )
        {
            if( Alpha < 1 )
            {
                Alpha += 0.1f;
            }
            else
            {
                Alpha = 1;
                
                // ChangeSceneFlg makes the load call happen once, even though Alpha stays at 1 on
                // later frames.
                if( !ChangeSceneFlg )
                {
                    Application.LoadLevel(SceneName);
                    ChangeSceneFlg = true;

                    load_effect.SetActive(true);
                }
                else
                {

                }
            }
        }

        // Start uses load_effect without a check, so the field must be assigned.
        if (load_effect != null && load_effect.activeSelf)
        {
            load_effect.transform.Rotate(0, 0, 5);
        }
        
        FadeSprite.color = new Color( 1 , 1 , 1 , Alpha );

        per_text.renderer.material.color = new Color(1, 1, 1, Alpha);
    }
    
    //===================================================================
    // Public Function
    //===================================================================
    public void StartFade( string scene_name )
    {
        this.gameObject.SetActive( true );
        State = STATE_FADE_BLACK;
        SceneName = scene_name;
    }
}
