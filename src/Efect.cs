/*
 * Makes the object pulse in size. count follows time and wraps from above 1 down by 2, Scale grows
 * while count is negative and shrinks otherwise, and the object is drawn at twice Scale in x and
 * y.
 */
using UnityEngine;

/// <summary>
/// Efect.
/// </summary>
public class Efect : MonoBehaviour
{
    //===================================================================
    // Public Accessor
    //===================================================================
    public float count;
    public float Scale;
    
    //===================================================================
    // Game Event Function
    //===================================================================
    void Start()
    {
        Scale = 1.0f;
    }
    
    void FixedUpdate()
    {
        count += Time.deltaTime;
        
        if( count > 1 )
        {
            // Wrapping by 2 gives a two-second cycle; for example, 1.02 becomes -0.98. Since count
            // starts at 0, the first second shrinks.
            count = count - 2;
        }
        
        if( count < 0 )
        {
            Scale += 0.0025f;
        }
        else
        {
            Scale -= 0.0025f;
        }
        
        this.gameObject.transform.localScale = new Vector3( ( 2.0f * Scale ) , ( 2.0f * Scale ) , 1.0f );
    }
}
