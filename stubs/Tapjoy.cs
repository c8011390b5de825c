// Stand-in for the Tapjoy SDK (an ad service): logs each call and holds no offers.
using UnityEngine;

public class TapjoyPlugin {
	public static void EnableLogging(bool enable) {
		Debug.Log("TapjoyPlugin.EnableLogging(" + enable + ")");
	}

	public static void RequestTapjoyConnect(string appId, string secretKey) {
		Debug.Log("TapjoyPlugin.RequestTapjoyConnect(" + appId + ", " + secretKey + ")");
	}
}

/// <summary>An event sent to Tapjoy; the game only names the type.</summary>
public class TapjoyEvent {
}
