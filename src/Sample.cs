using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sample.
/// </summary>
public class Sample : MonoBehaviour
{
	// Turn around the visible state
	private bool iconVisible = false;
	private bool bannerVisible = false;
	private bool largeBannerVisible = false;
	private bool landscapeBannerVisible = false;

	// Holders for gotten advertising
	private DirectTapPluginAndroid.DirectTapAd directTapAd = null;

	// change here to your own code !!!
	private string applicationCode = "YOUR_UNITY_APPLICATION_CODE";

	// set to FALSE (!!!) when in production / distributing
	private bool testMode = true;

	// set the orientation
	// 0 - Direct-Tap logo will rotate depending on device rotation,
	// 1 - Direct-Tap logo always show in portrait mode,
	// 2 - Direct-Tap logo always show in landscape mode.
	private int orientation   = 2;

	// Change Icon position on display
	// First showed up in 'top-left'
	private bool iconPosition = true;
	// Change Banner position on display
	// First showed up in 'top'
	private bool bannerPosition = true;
	// Change LargeBanner position on display
	// First showed up in 'top'
	private bool largeBannerPosition = true;
	// Change LandscapeBanner position on display
	// First showed up in 'top'
	private bool landscapeBannerPosition = true;

	/// <summary>
	/// Start this instance.
	/// </summary>
	private void Start ()
	{
		// The SDK is only started on an Android device; in the editor and on other platforms
		// nothing is started and no ad handlers fire from here.
		if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {

			// Attaches the Unity thread to the Java VM before any of the plugin's Android calls
			// below are made.
			AndroidJNI.AttachCurrentThread();

			// show SDK logo while loading Direct-Tap contents
		    writeLog("Start Direct-Tap SDK");
			// Start must run before the Icon and Banner requests that follow it, so this order
			// should be kept.
			new DirectTapPluginAndroid.Starter(applicationCode)
				.SetIconSize(100)
				.SetIconPosition("'top-left'")
				.SetFullScreenOrientation(orientation)
				.SetTestMode(testMode)
				.Start();
			
		    // display a small-sized Icon
		    writeLog("Show Icon");
			new DirectTapPluginAndroid.Icon()
				.SetRefreshTimeInterval(10000)
				.SetIconSize(75)
				.Show();
			
		    // display a small-sized Banner
		    writeLog("Show Large Banner");
		    // This is a standard Banner with a 10000 refresh interval, though its log line says
		    // Large Banner.
		    new DirectTapPluginAndroid.Banner()
				.SetRefreshTimeInterval(10000)
				.Show();
		}
	}

	/// <summary>
	/// Raises the enable event.
	/// </summary>
	private void OnEnable()
	{
	    writeLog("OnEnable");
		// Handlers are added on each enable, so they are in place before Start triggers any SDK
		// callbacks and come back after OnDisable has removed them.
		DirectTapPluginAndroid.onStartWaiting += DirectTapOnStartWaiting;
		DirectTapPluginAndroid.onShow += DirectTapOnShow;
		DirectTapPluginAndroid.onShowNotPossible += DirectTapOnShowNotPossible;
		DirectTapPluginAndroid.onDismiss += DirectTapOnDismiss;
		// This is a plain assignment, not +=, so it replaces any handler set earlier; OnDisable
		// clears it.
		DirectTapPluginAndroid.isQuitOnShowNotPossible = HandleDirectTapOnShowNotPossible;
		DirectTapPluginAndroid.onReceiveAds += DirectTapOnReceiveAds;
		DirectTapPluginAndroid.onFailedToReceiveAds += DirectTapOnFailedToReceiveAds;
	}

	/// <summary>
	/// Raises the disable event.
	/// </summary>
	private void OnDisable()
	{
	    writeLog("OnDisable");
	    // Each += and the assignment in OnEnable have a matching -= here; a handler added later
	    // needs one too or it stays on the static events after this object is disabled.
	    DirectTapPluginAndroid.onStartWaiting -= DirectTapOnStartWaiting;
		DirectTapPluginAndroid.onShow -= DirectTapOnShow;
		DirectTapPluginAndroid.onShowNotPossible -= DirectTapOnShowNotPossible;
		DirectTapPluginAndroid.onDismiss -= DirectTapOnDismiss;
		DirectTapPluginAndroid.onReceiveAds -= DirectTapOnReceiveAds;
		DirectTapPluginAndroid.onFailedToReceiveAds -= DirectTapOnFailedToReceiveAds;
		DirectTapPluginAndroid.isQuitOnShowNotPossible -= HandleDirectTapOnShowNotPossible;
	}

	/// <summary>
	/// Raises the direct tap on start waiting event.
	/// </summary>
	public void DirectTapOnStartWaiting()
	{
	    writeLog("Start waiting");
	}

	/// <summary>
	/// Raises the direct tap on show event.
	/// </summary>
	public void DirectTapOnShow()
	{
		writeLog("Shown");
	}

	/// <summary>
	/// Raises the direct tap on show not possible event.
	/// </summary>
	public void DirectTapOnShowNotPossible(int cause)
	{
		// A code outside 0 to 3 leaves the text empty, so the log ends after the colon.
		string causeText = string.Empty;
		switch (cause)
		{
			case 1:
				causeText = "GUI error";
				break;	
			case 0:
				causeText = "No applications";
				break;
			case 2:
				causeText = "All applications installed";
				break;
			case 3:
				causeText = "Not yet fully loaded";
				break;
		}
		writeLog("Can't be shown because : " + causeText);
	}

	/// <summary>
	/// Raises the direct tap on show not possible.
	/// </summary>
	public bool HandleDirectTapOnShowNotPossible(int cause)
	{
		// Handling FullScreen / FinishScreen when SDK decides to quit application.
		Application.Quit();
		// The return value is handed back to the SDK; Application.Quit has already been requested
		// before it.
		return false;
	}

	/// <summary>
	/// Raises the direct tap on dismiss event.
	/// </summary>
	public void DirectTapOnDismiss(int cause)
	{
		// Codes outside 0 to 5 give an empty cause in the log.
		string causeText = string.Empty;
		switch (cause)
		{
			case 0:
				causeText = "back button";
				break;	
			case 1:
				causeText = "close button";
				break;
			case 2:
				causeText = "finish button";
				break;
			case 5:
				causeText = "download";
				break;
			case 4:
				causeText = "open url";
				break;
			case 3:
				causeText = "outside";
				break;
		}
		writeLog("Dismissed with " + causeText);
	}

	/// <summary>
	/// Raises the direct tap on receive ads event.
	/// </summary>
	public void DirectTapOnReceiveAds(List<DirectTapPluginAndroid.DirectTapAd> listAds)
	{
		// Only the first ad is kept. An empty list would throw here, since no count check is made.
		directTapAd = listAds[0];
	}

	/// <summary>
	/// Raises the direct tap on failed to receive ads event.
	/// </summary>
	public void DirectTapOnFailedToReceiveAds(int cause)
	{
		// Only codes 0 and 2 are named; any other code is logged with an empty cause.
		string causeText = string.Empty;
		switch (cause)
		{
			case 0:
				causeText = "no application";
				break;	
			case 2:
				causeText = "applications all installed";
				break;
		}
		writeLog("onFailedToReceiveAds because " + causeText);
	}

	/// <summary>
	/// Writes the log.
	/// </summary>
	/// <param name="log">Log.</param>
	private void writeLog (string log)
	{
		Debug.Log("DIRECTTAP_UNITY " + log);
	}
	
	/// <summary>
	/// Raises the <c>GUI</c> event.
	/// </summary>
	private void OnGUI()
	{
		GUIStyle style = new GUIStyle();
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = Color.white;
		style.wordWrap = true;
		float spacing = 60f;
		float buttonW = 300f;
		float buttonH = 40f;
		
		// OnGUI runs several times per frame, so y restarts at 50 each call and every control
		// moves down 60 px from the one before.
		float y = 50f; 
		
		// Centres a 300 px column; for example, a 720 px wide screen gives x = 360 - 150 = 210.
		float x_next = Screen.width/2 - buttonW/2;
		GUI.Label(new Rect(x_next, y, buttonW, buttonH),"DirectTap Unity Sample App" , style);
		y += spacing;

		if (GUI.Button(new Rect(x_next, y, buttonW, buttonH), "Show FullScreen"))
		{
			writeLog("Show FullScreen overlay");
			new DirectTapPluginAndroid.FullScreen().SetUseListener(true).SetNoWait(false).Show();
		}
		y += spacing;

		if (GUI.Button(new Rect(x_next, y, buttonW, buttonH), "Show FullScreen No Wait"))
		{
			writeLog("Show FullScreen overlay No Wait");
			new DirectTapPluginAndroid.FullScreen().SetUseListener(true).SetNoWait(true).Show();
		}
		y += spacing;

		if (GUI.Button(new Rect(x_next, y, buttonW, buttonH), "Show FinishScreen"))
		{
			writeLog("Show FinishScreen overlay");
			new DirectTapPluginAndroid.FinishScreen().SetUseListener(true).SetNoWait(false).Show();
		}
		y += spacing;

		if (GUI.Button(new Rect(x_next, y, buttonW, buttonH), "Show FinishScreen No Wait"))
		{
			writeLog("Show FinishScreen overlay No Wait");
			new DirectTapPluginAndroid.FinishScreen().SetUseListener(true).SetNoWait(true).Show();
		}
		y += spacing;

		// ul-cfn11
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Show Icon"))
		{
			writeLog("Show Icon");
			new DirectTapPluginAndroid.Icon().Show();
		}
		y += spacing;

		// ul-cjn19
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Make Icon visible on/off"))
		{
			// The log shows the value sent; the flag flips afterwards, so the first press sends
			// false.
			writeLog("Make Icon visible " + iconVisible);
			DirectTapPluginAndroid.Icon.MakeVisible(iconVisible);
			iconVisible = !iconVisible;
		}
		y += spacing;

		// ul-cjn20
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Change Icon position"))
		{
			writeLog("Change Icon position " + iconPosition);
			// true sends top-right, then the flag flips, so later presses alternate between
			// top-left and top-right.
			DirectTapPluginAndroid.Icon.ChangePosition(iconPosition ? "'top-right'" : "'top-left'");
			iconPosition = !iconPosition;
		}
		y += spacing;

		// u-cfn12
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Dismiss Icon"))
		{
			writeLog("Dismiss Icon");
			DirectTapPluginAndroid.Icon.Dismiss();
		}
		y += spacing;

		// ul-cfn17
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Refresh Icon"))
		{
			writeLog("Refresh Icon");
			DirectTapPluginAndroid.Icon.Refresh();
		}
		y += spacing;

		// ul-cfn13
		if (GUI.Button(new Rect(x_next + 20f, y, buttonW, buttonH), "Show Banner"))
		{
			writeLog("Show Banner");
			new DirectTapPluginAndroid.Banner().SetBannerPosition("'top'").Show();
		}
		y += spacing;

		// ul-cjn21
		if (GUI.Button(new Rect(x_next + 20f, y, buttonW, buttonH), "Make Banner visible on/off"))
		{
			writeLog("Make Banner visible");
			DirectTapPluginAndroid.Banner.MakeVisible(bannerVisible);
			bannerVisible = !bannerVisible;
		}
		y += spacing;

		// ul-cjn22
		if (GUI.Button(new Rect(x_next + 20f, y, buttonW, buttonH), "Change Banner position"))
		{
			writeLog("Change Banner position " + bannerPosition);
			// The first press sends top, which matches the starting position, so the banner only
			// moves to the bottom on the second press.
			DirectTapPluginAndroid.Banner.ChangePosition(bannerPosition ? "'top'" : "'bottom'");
			bannerPosition = !bannerPosition;
		}
		y += spacing;

		// u-cfn14
		if (GUI.Button(new Rect(x_next + 20f, y, buttonW, buttonH), "Dismiss Banner"))
		{
			writeLog("Dismiss Banner");
			DirectTapPluginAndroid.Banner.Dismiss();
		}
		y += spacing;

		// ul-cfn18
		if (GUI.Button(new Rect(x_next + 20f, y, buttonW, buttonH), "Refresh Banner"))
		{
			writeLog("Refresh Banner");
			DirectTapPluginAndroid.Banner.Refresh();
		}
		y += spacing;

		// ul-cfn15
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Show LargeBanner"))
		{
			writeLog("Show LargeBanner");
			new DirectTapPluginAndroid.LargeBanner().SetBannerPosition("'top'").Show();
		}
		y += spacing;

		// ul-cjn21
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Make LargeBanner visible on/off"))
		{
			writeLog("Make LargeBanner visible");
			DirectTapPluginAndroid.LargeBanner.MakeVisible(largeBannerVisible);
			largeBannerVisible = !largeBannerVisible;
		}
		y += spacing;

		// ul-cjn22
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Change LargeBanner position"))
		{
			writeLog("Change LargeBanner position " + largeBannerPosition);
			DirectTapPluginAndroid.LargeBanner.ChangePosition(largeBannerPosition ? "'top'" : "'bottom'");
			largeBannerPosition = !largeBannerPosition;
		}
		y += spacing;

		// u-cfn16
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Dismiss LargeBanner"))
		{
			writeLog("Dismiss LargeBanner");
			DirectTapPluginAndroid.LargeBanner.Dismiss();
		}
		y += spacing;

		// ul-cfn19
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Refresh LargeBanner"))
		{
			writeLog("Refresh LargeBanner");
			DirectTapPluginAndroid.LargeBanner.Refresh();
		}
		y += spacing;

		// ul-cfn15
		if (GUI.Button(new Rect(x_next + 20f, y, buttonW, buttonH), "Show LandscapeBanner"))
		{
			writeLog("Show LandscapeBanner");
			new DirectTapPluginAndroid.LandscapeBanner().SetBannerPosition("'top'").Show();
		}
		y += spacing;

		// ul-cjn21
		if (GUI.Button(new Rect(x_next + 20f, y, buttonW, buttonH), "Make LandscapeBanner visible on/off"))
		{
			writeLog("Make LandscapeBanner visible");
			DirectTapPluginAndroid.LandscapeBanner.MakeVisible(landscapeBannerVisible);
			landscapeBannerVisible = !landscapeBannerVisible;
		}
		y += spacing;

		// ul-cjn22
		if (GUI.Button(new Rect(x_next + 20f, y, buttonW, buttonH), "Change LandscapeBanner position"))
		{
			writeLog("Change LandscapeBanner position " + landscapeBannerPosition);
			DirectTapPluginAndroid.LandscapeBanner.ChangePosition(landscapeBannerPosition ? "'top'" : "'bottom'");
			landscapeBannerPosition = !landscapeBannerPosition;
		}
		y += spacing;

		// u-cfn16
		if (GUI.Button(new Rect(x_next + 20f, y, buttonW, buttonH), "Dismiss LandscapeBanner"))
		{
			writeLog("Dismiss LandscapeBanner");
			DirectTapPluginAndroid.LandscapeBanner.Dismiss();
		}
		y += spacing;

		// ul-cfn19
		if (GUI.Button(new Rect(x_next + 20f, y, buttonW, buttonH), "Refresh LandscapeBanner"))
		{
			writeLog("Refresh LandscapeBanner");
			DirectTapPluginAndroid.LandscapeBanner.Refresh();
		}
		y += spacing;

		// ul-cfn10
		if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Get AdsIcon"))
		{
			writeLog("Get AdsIcon");
			// Clearing the ad first hides the Tap button until OnReceiveAds delivers a fresh one.
			directTapAd = null;
			new DirectTapPluginAndroid.AdsIcon().Get();
		}
		// Tapping to the ads
		if (directTapAd != null)
		{
			// y only moves down for this extra button when an ad is held.
			y += spacing;
			if (GUI.Button(new Rect(x_next - 20f, y, buttonW, buttonH), "Tap " + directTapAd.Name))
			{
			    writeLog("Click on " + directTapAd.Name);
				directTapAd.Tap();
				// Clearing after the tap keeps the same ad from being tapped twice.
				directTapAd = null;
			}
		}
	}
	
   /// <summary>
   /// Update this instance.
   /// </summary>
   private void Update ()
   {
       // handling the device's Back key, when the Back key is pressed, show a small-sized FinishScreen.
       if (Input.GetKeyUp(KeyCode.Escape))
       {
           // GetKeyUp fires once on release, so one Back press opens one FinishScreen.
           writeLog("Show FinishScreen overlay No Wait when back is pressed");
           new DirectTapPluginAndroid.FinishScreen().SetUseListener(true).SetNoWait(true).Show();
       }
   }
}
