/*
 * Handles the pause-menu buttons. Each button fades to a scene and hides a native web view by
 * calling webViewVisible on the current Android activity.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	public Fade fade;
	public AndroidJavaObject activity;

	void Start () {
		// Start must run before any button handler, because activity is set only here.
		activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
	}
	
	void Update () {
	}

	void ClickRetryBt(){
		fade.StartFade("GameScene");
		InvisibleWebView();
	}
	
	void ClickTitleBt(){
		fade.StartFade("Title");
		// StartTitle tells the title scene which screen to open: 0 here, 1 for ranking.
		PlayerPrefs.SetInt("StartTitle",0);
		InvisibleWebView();
	}
	
	void ClickRankingBt(){
		fade.StartFade("Title");
		PlayerPrefs.SetInt("StartTitle",1);
		InvisibleWebView();
	}
	
	void VisibleWebView(){
		// Showing the web view is skipped when there is no network; hiding it is not.
		if(Application.internetReachability != NetworkReachability.NotReachable) {
			activity.Call("webViewVisible", activity, true);
		}
	}
	
	void InvisibleWebView(){
		activity.Call("webViewVisible", activity, false);
	}
}
