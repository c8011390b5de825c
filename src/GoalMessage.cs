/*
 * After StartMessage, moves the goal message 2 units left every fixed step and, after 150 steps,
 * calls Result.StartResult once. Position is written back to the transform each step, so it
 * overrides any other movement of the object.
 */
using UnityEngine;

/// <summary>
/// GoalMessage.
/// </summary>
public class GoalMessage : MonoBehaviour
{
    //===================================================================
    // Private Accessor
    //===================================================================
	private Vector3 Position;
	private int     Life;
	public  Fade    fade;
    public  Result  result;

    private bool StartFlg;

    private bool result_flg;

    //===================================================================
    // Game Event Function
    //===================================================================
	void Start()
	{
		Position  = this.gameObject.transform.position;
		Life      = 0;
	}
	
	void FixedUpdate()
	{
		if( StartFlg )
		{
			// After 150 fixed steps, StartResult is called once; result_flg keeps it from being
			// called again.
			if( Life < 150 )
			{
				Life++;
			}
			else if( !result_flg )
			{
                result.StartResult();
                result_flg = true;
			}
			
			// There is no lower bound, so the message keeps moving left for as long as the object
			// stays active.
			Position.x -= 2.0f;
		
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
			
			// Reading the transform here makes the slide start from the object's position at the
			// time of the call.
			Position  = this.gameObject.transform.position;
		}
	}
}
