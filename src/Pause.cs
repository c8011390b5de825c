/*
 * Shows and hides the pause screen. Pausing activates this object, sets Time.timeScale to 0 and
 * asks the Android activity to show a web view, and resuming reverses all three. PauseFlg is read
 * by other scripts to know whether the game is paused. The button handlers put the time scale back
 * before fading to another scene, and every exit path hides the web view.
 */
using UnityEngine;
//====================================================================================
// <summary>
// クラス名　　：Pause
// 概　　　要　：ポーズ画面
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class Pause : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================

	//========================================================
	//　フィールド
	//========================================================
	public Fade fade;
	public bool PauseFlg;
	public SoundManager sound_manager;

	private AndroidJavaClass unityPlayer;
	public AndroidJavaObject activity;

	//========================================================
	//　関数
	//========================================================	
	///<summary>
	///start
	///</summary>
	void Start () {
		// Scene loads do not reset Time.timeScale, so a 0 left by an earlier pause is set back to
		// 1 here.
		Time.timeScale=1;
		gameObject.SetActive(false);
		PauseFlg=false;

		// Gets the current Android activity so the web view calls below can reach its Java
		// methods.
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

	}
	///<summary>
	///fixedUpdate
	///</summary>
	void FixedUpdate () {
	}
	///<summary>
	///ポーズ処理
	///</summary>
	public void StartPause(bool flg){
		if(flg){
			
			gameObject.SetActive(true);
			PauseFlg=true;
			Time.timeScale=0;

			VisibleWebView();

		}else{
			
			gameObject.SetActive(false);
			PauseFlg=false;
			Time.timeScale=1;

			InvisibleWebView();

		}
	}

	
	/// <summary>
	/// Clicks the retry bt.
	/// </summary>
	void ClickRetryBt(){
		sound_manager.PlayOneShot(SoundManager.pen_botan);
		PauseFlg=false;
		Time.timeScale=1;
		// Time.timeScale is set back to 1 before leaving, so the next scene does not inherit the
		// paused value of 0.
		fade.StartFade("GameScene");

		InvisibleWebView();
	}
	/// <summary>
	/// Clicks the title bt.
	/// タイトルに戻る
	/// </summary>
	void ClickTitleBt(){
		sound_manager.PlayOneShot(SoundManager.pen_botan);
		PauseFlg=false;
		Time.timeScale=1;
		fade.StartFade("Title");
		// This has the same target scene as the ranking button; only the stored StartTitle value
		// differs, 0 here and 1 there.
		PlayerPrefs.SetInt("StartTitle",0);

		InvisibleWebView();
	}
	/// <summary>
	/// Clicks the restart bt.
	/// </summary>
	void ClickRestartBt(){
		sound_manager.PlayOneShot(SoundManager.pen_botan);
		StartPause(false);

		InvisibleWebView();
	}
	/// <summary>
	/// Clicks the raning bt.
	/// </summary>
	void ClickRankingBt(){
		sound_manager.PlayOneShot(SoundManager.pen_botan);
		PauseFlg=false;
		Time.timeScale=1;
		fade.StartFade("Title");
		PlayerPrefs.SetInt("StartTitle",1);

		InvisibleWebView();
	}

    void VisibleWebView()
    {

        // Showing is skipped when no network is reachable, while hiding below has no such check.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            activity.Call("webViewVisible", activity, true);
        }
    }

    void InvisibleWebView()
    {
        activity.Call("webViewVisible", activity, false);
    }
}
