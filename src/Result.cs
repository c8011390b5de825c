/*
 * Shows the end-of-game result screen and its buttons. Start deactivates the object, so nothing
 * appears until StartResult turns it on and asks the Android activity to show a web view. Buttons
 * either fade to another scene and hide the web view, or pass the current score from scores to
 * Java share methods on the activity, with a Japanese or English message picked from the system
 * language. While active, each physics step syncs the global audio pause with the stored Mute
 * setting.
 */
using UnityEngine;
//====================================================================================
// <summary>
// クラス名　　：Result
// 概　　　要　：リザルト画面
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class Result : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================

	//========================================================
	//　フィールド
	//========================================================

	public Scores scores;
	string language;
	public SoundManager sound_manager;
	public Fade fade;
	/// <summary>
	/// Value of the Mute setting that means sound is on; Start sets it to 0.
	/// </summary>
	public int off;
	private AndroidJavaClass unityPlayer;
	public AndroidJavaObject activity;

	//========================================================
	//　関数
	//========================================================	
	///<summary>
	///start
	///</summary>
	void Start () {


		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		off=0;
		// StartTitle is reset to 0 at scene start; only the stage and ranking buttons change it to
		// 1 on the way out.
		PlayerPrefs.SetInt("StartTitle",0);
		gameObject.SetActive(false);

		// Holds a SystemLanguage enum name such as "Japanese", which the share buttons compare
		// against.
		language = Application.systemLanguage.ToString();
	}
	///<summary>
	///fixedUpdate
	///</summary>
	void FixedUpdate () {

		//サウンド
		if(PlayerPrefs.GetInt("Mute")==off){
			// Any Mute value other than off, not only 1, pauses all audio.
			AudioListener.pause=false;
		}else{
			AudioListener.pause=true;
			
		}
    }

	/// <summary>
	/// リザルト表示
	/// </summary>
	public void StartResult(){
		gameObject.SetActive(true);
 		// The web view appears only when a network is reachable, as VisibleWebView checks.
 		VisibleWebView();
    }

	
	/// <summary>
	/// Clicks the retry bt.
	/// </summary>
	void ClickRetryBt(){
		sound_manager.PlayOneShot(SoundManager.pen_botan);
		fade.StartFade("GameScene");
		InvisibleWebView();
	}
	/// <summary>
	/// Clicks the stage bt.
	/// </summary>
	void ClickStageBt(){
		// Unlike the other buttons, this one plays no click sound before fading.
		fade.StartFade("Title");	
		PlayerPrefs.SetInt("StartTitle",1);
		InvisibleWebView();
	}
	
	/// <summary>
	/// Clicks the title bt.
	/// </summary>
	void ClickTitleBt(){
		sound_manager.PlayOneShot(SoundManager.pen_botan);
		fade.StartFade("Title");
		PlayerPrefs.SetInt("StartTitle",0);
		InvisibleWebView();
	}
	/// <summary>
	/// Clicks the rankingbt.
	/// </summary>
	void ClickRankingBt(){
		sound_manager.PlayOneShot(SoundManager.pen_botan);
		fade.StartFade("Title");
		PlayerPrefs.SetInt("StartTitle",1);
		InvisibleWebView();
	}
	/// <summary>
	/// Clicks the share.
	/// </summary>
	void ClickShare(){
		sound_manager.PlayOneShot(SoundManager.pen_botan);
		// Passes the integer score to the activity's CallSocialIntentScore method; the web view is
		// not touched, so the result screen stays as it is.
		activity.Call("CallSocialIntentScore", scores.score);
	}
	/// <summary>
	/// Clicks the share tw.
	/// </summary>
	void ClickShareTwitter(){
		
		//Twitterシェア
		if(language=="Japanese"){
			// The score is placed inside a fixed message, and any system language other than
			// Japanese gets the English text.
			activity.Call("CallSocialIntentTwitter","カジュアルアプリ「ペンキャッチ」集中力を研ぎ澄ませ！" + scores.score +"本記録！！ https://play.google.com/store/apps/details?id=jp.co.dravito.lormerio.pen_catch");
		}else{
			activity.Call("CallSocialIntentTwitter","Casual game「Pen Catch」Test your reflexes! I scored " + scores.score + "!!! https://play.google.com/store/apps/details?id=jp.co.dravito.lormerio.pen_catch");
		}

	}

	
	/// <summary>
	/// Clicks the share fa.
	/// </summary>
	void ClickShareFaceBook(){
		//FaceBookシェア
		if(language=="Japanese"){
			activity.Call("CallSocialIntentFaceBook", "https://play.google.com/store/apps/details?id=jp.co.dravito.lormerio.pen_catch");
		}else{
			activity.Call("CallSocialIntentFaceBook", "https://play.google.com/store/apps/details?id=jp.co.dravito.lormerio.pen_catch");
		}
	}
	
	/// <summary>
	/// Clicks the share line.
	/// </summary>
	void ClickShareLine(){

		//lineシェア
		if(language=="Japanese"){
			activity.Call("CallSocialIntentLine","カジュアルアプリ「ペンキャッチ」集中力を研ぎ澄ませ！" + scores.score +"本記録！！ https://play.google.com/store/apps/details?id=jp.co.dravito.lormerio.pen_catch");
		}else{
			activity.Call("CallSocialIntentLine","Casual game「Pen Catch」Test your reflexes! I scored " + scores.score + "!!! https://play.google.com/store/apps/details?id=jp.co.dravito.lormerio.pen_catch");
		}

	}
	
	void VisibleWebView()
    {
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
