using UnityEngine;
//====================================================================================
// <summary>
// クラス名　　：Game_Over
// 概　　　要　：ゲームオーバー演出
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class Game_Over : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================

	//========================================================
	//　フィールド
	//========================================================
	public Hand hand;
	public Hand2 hand2;
	public Result result;
	public bool flg;
	public bool Over;
	public bool sound;
	float scale;
	public Rigidbody Pos;
	public SoundManager sound_manager;
	//========================================================
	//　関数
	//========================================================
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// Both hands are paused as soon as the game-over effect starts.
		flg=true;
		scale=0.5f;
		sound=false;
		hand.pause=true;
		hand2.pause=true;
	}
	/// <summary>
	/// Update this instance.
	/// </summary>
	void FixedUpdate(){
		//瞬間移動
		if(flg){
			transform.position=Pos.position;
			// Grows 0.005 per fixed step from 0.5, so it reaches 1 after about 100 steps, drawn at
			// 1.5x.
			scale+=0.005f;
		}

		transform.localScale=new Vector3(1.5f*scale,1.5f*scale,1);

		// Once scale reaches 1 this branch runs once: Over stops it repeating and flg stops the
		// growth and the move back to Pos.
		if(scale>=1 && !Over){
		scale=1;
			Over=true;
			flg=false;
			result.StartResult();

			// Moves the effect off-screen instead of destroying it.
			transform.position+=new Vector3(500,500,500);
		}
}
}
