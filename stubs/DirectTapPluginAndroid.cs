// Stand-in for the DirectTap ad SDK for Android (an ad service): logs each call with its
// arguments and holds no ads. AdsIcon.Get answers onFailedToReceiveAds(0); FullScreen and
// FinishScreen shown with a listener answer onShowNotPossible(0); nothing else calls back.
using System;
using System.Collections.Generic;
using UnityEngine;

public class DirectTapPluginAndroid {
	public static event Action onStartWaiting;
	public static event Action onShow;
	public static event Action<int> onShowNotPossible;
	public static event Action<int> onDismiss;
	public static event Action<List<DirectTapAd>> onReceiveAds;
	public static event Action<int> onFailedToReceiveAds;
	public static Func<int, bool> isQuitOnShowNotPossible;

	static void Log(string call, params object[] args) {
		Host.LogCall("DirectTap." + call, args);
	}

	public class Starter {
		public Starter(string applicationCode) { Log("Starter", applicationCode); }
		public Starter SetIconSize(int size) { Log("Starter.SetIconSize", size); return this; }
		public Starter SetIconPosition(string position) { Log("Starter.SetIconPosition", position); return this; }
		public Starter SetFullScreenOrientation(int orientation) { Log("Starter.SetFullScreenOrientation", orientation); return this; }
		public Starter SetTestMode(bool testMode) { Log("Starter.SetTestMode", testMode); return this; }
		public void Start() { Log("Starter.Start"); }
	}

	public class Icon {
		public Icon SetIconSize(int size) { Log("Icon.SetIconSize", size); return this; }
		public Icon SetIconNumber(int number) { Log("Icon.SetIconNumber", number); return this; }
		public Icon SetIconOrientation(string orientation) { Log("Icon.SetIconOrientation", orientation); return this; }
		public Icon SetIconPosition(string position) { Log("Icon.SetIconPosition", position); return this; }
		public Icon SetRefreshTimeInterval(int interval) { Log("Icon.SetRefreshTimeInterval", interval); return this; }
		public void Show() { Log("Icon.Show"); }
		public static void Dismiss() { Log("Icon.Dismiss"); }
		public static void MakeVisible(bool visible) { Log("Icon.MakeVisible", visible); }
		public static void ChangePosition(string position) { Log("Icon.ChangePosition", position); }
		public static void Refresh() { Log("Icon.Refresh"); }
	}

	/// <summary>The three banner kinds share their calls; each logs under its own name.</summary>
	public class BannerKind<T> where T : BannerKind<T> {
		static readonly string kind = typeof(T).Name;
		public T SetBannerPosition(string position) { Log(kind + ".SetBannerPosition", position); return (T)this; }
		public void Show() { Log(kind + ".Show"); }
		public static void MakeVisible(bool visible) { Log(kind + ".MakeVisible", visible); }
		public static void ChangePosition(string position) { Log(kind + ".ChangePosition", position); }
		public static void Dismiss() { Log(kind + ".Dismiss"); }
		public static void Refresh() { Log(kind + ".Refresh"); }
	}

	public class Banner : BannerKind<Banner> {
		public Banner SetRefreshTimeInterval(int interval) { Log("Banner.SetRefreshTimeInterval", interval); return this; }
	}

	public class LargeBanner : BannerKind<LargeBanner> {
	}

	public class LandscapeBanner : BannerKind<LandscapeBanner> {
	}

	/// <summary>There is no ad to show, so a listener hears cause 0 (no applications).</summary>
	public class Overlay<T> where T : Overlay<T> {
		static readonly string kind = typeof(T).Name;
		bool useListener;
		public T SetUseListener(bool use) { Log(kind + ".SetUseListener", use); useListener = use; return (T)this; }
		public T SetNoWait(bool noWait) { Log(kind + ".SetNoWait", noWait); return (T)this; }
		/// <summary>
		/// Shows nothing: with a listener it always answers onShowNotPossible(0) at once, where the
		/// SDK would display an available ad.
		/// </summary>
		public void Show() { Log(kind + ".Show"); if (useListener) { onShowNotPossible?.Invoke(0); } }
	}

	public class FullScreen : Overlay<FullScreen> {
	}

	public class FinishScreen : Overlay<FinishScreen> {
	}

	public class AdsIcon {
		public void Get() { Log("AdsIcon.Get"); onFailedToReceiveAds?.Invoke(0); }
	}

	public class DirectTapAd {
		public string Name = "";
		public void Tap() { Log("DirectTapAd.Tap", Name); }
	}
}
