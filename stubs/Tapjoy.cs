// Stand-in for the Tapjoy SDK (an ad service): logs each call and holds no offers.
using UnityEngine;

public class TapjoyPlugin {
	public static void EnableLogging(bool enable) {
		Host.LogCall("TapjoyPlugin.EnableLogging", new object[] { enable });
	}

	public static void RequestTapjoyConnect(string appId, string secretKey) {
		Host.LogCall("TapjoyPlugin.RequestTapjoyConnect", new object[] { appId, secretKey });
	}
}

/// <summary>An event sent to Tapjoy; the game only names the type.</summary>
public class TapjoyEvent {
}
