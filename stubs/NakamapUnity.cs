// Stand-in for the Nakamap (Lobi) community SDK: community, ranking and sign-in, none of which can
// be had here. It logs each call; there is no account, so it is never ready or installed.
using UnityEngine;

public class NakamapUnity {
	public static void NakamapSetClientId(string clientId) {
		Host.LogCall("NakamapUnity.NakamapSetClientId", new object[] { clientId });
	}

	public static void NakamapSetAccountBaseName(string baseName) {
		Host.LogCall("NakamapUnity.NakamapSetAccountBaseName", new object[] { baseName });
	}

	/// <summary>
	/// Fixed false here, where the SDK answers true once its account has been set up.
	/// </summary>
	public static bool NakamapIsReady() {
		return false;
	}

	public static bool NakamapIsInstalled() {
		return false;
	}

	public static void NakamapRegisterUnreadObserver(string gameObjectName, string callbackMethodName, bool sendImmediately) {
		Host.LogCall("NakamapUnity.NakamapRegisterUnreadObserver", new object[] { gameObjectName, callbackMethodName, sendImmediately });
	}

	public static void NakamapRegisterChatViewCloseObserver(string gameObjectName, string callbackMethodName) {
		Host.LogCall("NakamapUnity.NakamapRegisterChatViewCloseObserver", new object[] { gameObjectName, callbackMethodName });
	}

	public static void NakamapRegisterJumpObserver(string gameObjectName, string callbackMethodName) {
		Host.LogCall("NakamapUnity.NakamapRegisterJumpObserver", new object[] { gameObjectName, callbackMethodName });
	}

	public static void NakamapGetJumpObserverMessage() {
		Host.LogCall("NakamapUnity.NakamapGetJumpObserverMessage", new object[0]);
	}

	public static void NakamapSignupWithBaseName(string gameObjectName, string callbackMethodName, string requestId, string baseName) {
		Host.LogCall("NakamapUnity.NakamapSignupWithBaseName", new object[] { gameObjectName, callbackMethodName, requestId, baseName });
	}

	public static void NakamapOpenRankingEntries(string rankingId) {
		Host.LogCall("NakamapUnity.NakamapOpenRankingEntries", new object[] { rankingId });
	}

	public static void NakamapSendRanking(string gameObjectName, string callbackMethodName, string requestId, string rankingId, long score, bool showResult) {
		Host.LogCall("NakamapUnity.NakamapSendRanking", new object[] { gameObjectName, callbackMethodName, requestId, rankingId, score, showResult });
	}
}
