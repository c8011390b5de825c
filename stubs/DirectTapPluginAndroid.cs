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

	public class Banner {
		public Banner SetRefreshTimeInterval(int interval) { Log("Banner.SetRefreshTimeInterval", interval); return this; }
		public Banner SetBannerPosition(string position) { Log("Banner.SetBannerPosition", position); return this; }
		public void Show() { Log("Banner.Show"); }
		public static void MakeVisible(bool visible) { Log("Banner.MakeVisible", visible); }
		public static void ChangePosition(string position) { Log("Banner.ChangePosition", position); }
		public static void Dismiss() { Log("Banner.Dismiss"); }
		public static void Refresh() { Log("Banner.Refresh"); }
	}

	public class LargeBanner {
		public LargeBanner SetBannerPosition(string position) { Log("LargeBanner.SetBannerPosition", position); return this; }
		public void Show() { Log("LargeBanner.Show"); }
		public static void MakeVisible(bool visible) { Log("LargeBanner.MakeVisible", visible); }
		public static void ChangePosition(string position) { Log("LargeBanner.ChangePosition", position); }
		public static void Dismiss() { Log("LargeBanner.Dismiss"); }
		public static void Refresh() { Log("LargeBanner.Refresh"); }
	}

	public class LandscapeBanner {
		public LandscapeBanner SetBannerPosition(string position) { Log("LandscapeBanner.SetBannerPosition", position); return this; }
		public void Show() { Log("LandscapeBanner.Show"); }
		public static void MakeVisible(bool visible) { Log("LandscapeBanner.MakeVisible", visible); }
		public static void ChangePosition(string position) { Log("LandscapeBanner.ChangePosition", position); }
		public static void Dismiss() { Log("LandscapeBanner.Dismiss"); }
		public static void Refresh() { Log("LandscapeBanner.Refresh"); }
	}

	/// <summary>There is no ad to show, so a listener hears cause 0 (no applications).</summary>
	public class FullScreen {
		bool useListener;
		public FullScreen SetUseListener(bool use) { Log("FullScreen.SetUseListener", use); useListener = use; return this; }
		public FullScreen SetNoWait(bool noWait) { Log("FullScreen.SetNoWait", noWait); return this; }
		public void Show() { Log("FullScreen.Show"); if (useListener) { onShowNotPossible?.Invoke(0); } }
	}

	public class FinishScreen {
		bool useListener;
		public FinishScreen SetUseListener(bool use) { Log("FinishScreen.SetUseListener", use); useListener = use; return this; }
		public FinishScreen SetNoWait(bool noWait) { Log("FinishScreen.SetNoWait", noWait); return this; }
		public void Show() { Log("FinishScreen.Show"); if (useListener) { onShowNotPossible?.Invoke(0); } }
	}

	public class AdsIcon {
		public void Get() { Log("AdsIcon.Get"); onFailedToReceiveAds?.Invoke(0); }
	}

	public class DirectTapAd {
		public string Name = "";
		public void Tap() { Log("DirectTapAd.Tap", Name); }
	}
}
