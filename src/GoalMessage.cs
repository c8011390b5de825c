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
			// After 150 fixed steps, StartResult is called again on every later step, because no
			// flag limits it.
			if( Life < 150 )
			{
				Life++;
			}
			else
			{
                result.StartResult();
			}
			
			// No limit is set, so the banner keeps moving left by 2 on each step.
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
			
			Position  = this.gameObject.transform.position;
		}
	}
}
