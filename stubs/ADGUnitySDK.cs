// Stand-in for the ADG ad SDK's banner (an ad service): logs each call and holds no ads.
using UnityEngine;

public class ADGUnitySDK {
	public static void initADG() {
		Host.LogCall("ADGUnitySDK.initADG", new object[0]);
	}

	public static void showADG() {
		Host.LogCall("ADGUnitySDK.showADG", new object[0]);
	}

	public static void resumeADG() {
		Host.LogCall("ADGUnitySDK.resumeADG", new object[0]);
	}

	public static void pauseADG() {
		Host.LogCall("ADGUnitySDK.pauseADG", new object[0]);
	}

	public static void hideADG() {
		Host.LogCall("ADGUnitySDK.hideADG", new object[0]);
	}

	public static void changeLocationADG(string x, string y) {
		Host.LogCall("ADGUnitySDK.changeLocationADG", new object[] { x, y });
	}
}
