using UnityEngine;
//====================================================================================
// <summary>
// シーン名　　：Game
// クラス名　　：UI
// 概　　　要　：左右ボタン入力
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class UI : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================
	private const int STATE_NONE = 0;
	private const int STATE_PUSH = 1;
	//========================================================
	//　フィールド
	//========================================================
	private int StateLeftBt;
	/// <summary>
	/// A button stays in STATE_PUSH until any mouse or touch release clears both.
	/// </summary>
	private int StateRightBt;

	//========================================================
	//　関数
	//========================================================	
	///<summary>
	///startメソッドの後に呼ばれる、ゲームのループ
	///</summary>
	void Update () {
		//タッチオンリー
		if(Input.GetMouseButtonUp(0)){
			// Releasing anywhere clears both buttons, so a held press ends on lift-off even off
			// the button.
			StateLeftBt=STATE_NONE;
			StateRightBt=STATE_NONE;
		}
	}
	/// <summary>
	/// Clicks the left.
	/// </summary>
	void ClickLeft(){
		StateLeftBt=STATE_PUSH;
	}
	/// <summary>
	/// Clicks the right.
	/// </summary>
	void ClickRight(){
		StateRightBt=STATE_PUSH;
	}

}
