/*
 * Moves its object 0.5 units left on every physics step, with no stopping condition.
 */
using UnityEngine;

public class Pusher : MonoBehaviour {
	
	void Start () 
	{
	}

	void FixedUpdate() 
	{
			transform.position -= new Vector3(0.5f,0,0); 
	}
}
