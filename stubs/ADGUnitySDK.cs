// Stand-in for the ADG ad SDK's banner (an ad service): logs each call and holds no ads.
using UnityEngine;

public class ADGUnitySDK {
	public static void initADG() {
		Debug.Log("ADGUnitySDK.initADG()");
	}

	public static void showADG() {
		Debug.Log("ADGUnitySDK.showADG()");
	}

	public static void resumeADG() {
		Debug.Log("ADGUnitySDK.resumeADG()");
	}

	public static void pauseADG() {
		Debug.Log("ADGUnitySDK.pauseADG()");
	}

	public static void hideADG() {
		Debug.Log("ADGUnitySDK.hideADG()");
	}

	public static void changeLocationADG(string x, string y) {
		Debug.Log("ADGUnitySDK.changeLocationADG(" + x + ", " + y + ")");
	}
}
