/*
 * Moves the object back and forth along x, at 0.15 per physics step between L and R, only in EX
 * mode. Once game over is reported, it stops for good.
 */
using UnityEngine;

public class Tankmove : MonoBehaviour {
	
	public Game_Over game_over;
	
	public float L;
	public float R;
	private bool move;
	private bool left;
	
	// Use this for initialization
	void Start () {
		if(Define.GAME_MODE==Define.DEFINE_EX_MODE){
			move=true;
		}
		// These replace any bounds set in the inspector.
		L=-87f;
		R=-54.5f;
		left=true;
	}
	
	void FixedUpdate () {
		
		if(game_over.Over==true){
			move=false;
		}
		
		if(move==true){
			if(transform.position.x<=L){
				left=false;
			}
			if(transform.position.x>=R){
				left=true;
			}
			
			if(left==true){
				transform.position-=new Vector3(0.15f, 0, 0);
			}else{
				transform.position+=new Vector3(0.15f, 0, 0);
			}
		}
	}
}
