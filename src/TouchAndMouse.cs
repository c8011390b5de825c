/*
 * Handles pause toggling in the game scene and resets shared camera and start flags at scene
 * start. Update toggles the pause screen on Escape unless the result screen is up, and stops there
 * while paused.
 */
using UnityEngine;
//====================================================================================
// <summary>
// シーン名　　：Game
// クラス名　　：TouchAndMouse
// 概　　　要　：タッチ＆マウス取得、モード変更
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class TouchAndMouse : MonoBehaviour {

	//========================================================
	//　定数
	//========================================================
	private const float LINE_THICKNESS = 1f;
	private const int STATE_NONE=0;
	private const int STATE_TOUCH = 1;

	private const float DEFAULTSPEED = 93f;

	public const float DEFAULT_SPEED = 0.45f;
	private const float LENGTH = 400f;

	//========================================================
	//　フィールド
	//========================================================
	//カメラウィンドウフラグ
	public bool SCROLL_FLG;
	//SCROLLTIME
	public float SCROLL_SPEED=0.3f;
	
	public float speed_camera=0;
	public static float velocity_camera=0;
	public Fade fade;
	public static float camera_x;
	public static bool flg_space;
	static public bool flg_cameralock=true;
	static public bool flg_start;
	public Camera camera;
	public Pause pause;
	public Result result;

    public AudioSource sound_audio;
	//========================================================
	//　関数
	//========================================================	
	///<summary>
	///初期化
	///</summary>
	void Start () {
		// These fields are static, so they keep their values across scene loads; resetting them
		// here starts each game from the same camera position and flags.
		camera_x=110;
		velocity_camera=0;
		flg_start=false;
		flg_space=false;
		flg_cameralock=true;
	}
	///<summary>
	///fixedUpdate
	///</summary>
	void FixedUpdate(){
	}
	///<summary>
	///startメソッドの後に呼ばれる、ゲームのループ
	///</summary>
	void Update () {

		//ポーズ
        if (Input.GetKeyDown(KeyCode.Escape) && !result.gameObject.activeSelf)
        {
			// On Android the back key arrives as Escape, so it opens and closes the pause screen,
			// but it is ignored while the result screen is active.
			if(pause.PauseFlg){
				pause.StartPause(false);	
			}else{

				pause.StartPause(true);	

			}

		}
		//ポーズ中は上の処理のみ

		if(pause.PauseFlg){
			return;
		}
	}
	
	/// <summary>
	/// Clicks the restart button.
	/// </summary>
	void ClickRestert(){
		// Reloads the game scene directly, without a fade.
		Application.LoadLevel("GameScene");
	}
}
