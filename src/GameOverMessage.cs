/*
 * After StartMessage, slides a game-over message left and then opens the result screen. Each fixed
 * step moves it 3 units left while x is above -1000. After 130 steps it calls Result.StartResult
 * once, with result_flg stopping repeats. Start tints the text light red.
 */
using UnityEngine;

/// <summary>
/// GameOverMessage.
/// </summary>
public class GameOverMessage : MonoBehaviour
{
    //===================================================================
    // Private Accessor
    //===================================================================
    private Vector3 Position;
    private int     Life;
    
    private bool StartFlg;

    private bool result_flg;

    public  Result result;

    public  TextMesh text_mesh;

    private bool sound_flg;
    public SoundManager sound_manager;

    //===================================================================
    // Game Event Function
    //===================================================================
    private void Start()
    {
        Position = this.gameObject.transform.position;
        Life     = 0;

        text_mesh.renderer.material.color = new Color(1.0f, 0.3f, 0.3f);
    }
    
    private void FixedUpdate()
    {
        if( StartFlg )
        {
            if (!sound_flg)
            {
                sound_flg = true;
            }
            
            // At a 0.02 s fixed step, 130 steps is about 2.6 seconds.
            if( Life < 130 )
            {
                Life++;
            }
            else
            {
                if( !result_flg )
                {
                    result.StartResult();
                    result_flg = true;
                }
            }
            
            // With 3-unit steps it can stop slightly past -1000; from x = 0 it stops at -1002.
            if( Position.x > -1000 )
            {
                Position.x -= 3.0f;
            }
        
            this.gameObject.transform.position = Position;
        }
    }
    
    //===================================================================
    // Public Function
    //===================================================================
    public void StartMessage()
    {
        if( !StartFlg )
        {
            StartFlg = true;
            
            // Position is read again when the message starts, so movement begins from wherever the
            // object is then, not from where it was in Start.
            Position = this.gameObject.transform.position;
        }
    }
}
