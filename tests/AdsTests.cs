/*
 * Checks the ad pieces through the lines they log: the AdManager instance across scene loads, its
 * banner and icon-strip calls, the house ad's one-in-five showing and store links, and the Sample
 * scene's SDK calls and overlay answers. Count is used for how many times a line appears and
 * Logged for whether it appears at all.
 */
using UnityEngine;
using Xunit;

/// <summary>Ads: jobs 17 to 19.</summary>
public class AdsTests : GameTest {

	/// <summary>
	/// Going to scene 1 and back to Title must leave the same object in AdManager.instance and on
	/// the AdManager object, with the init line logged once over both loads.
	/// </summary>
	[Fact]
	public void AdManagerKeepsOneInstanceAcrossScenes() {
		Open("Title");
		AdManager ads = AdManager.instance;
		Host.Tap("Normal");
		Host.Frame(12);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(ads == Host.Find("AdManager").GetComponent<AdManager>());
		Open("Title");
		Assert.Same(ads, AdManager.instance);
		Assert.True(ads == Host.Find("AdManager").GetComponent<AdManager>());
		Assert.Equal(1, Count("ADGUnitySDK.initADG()"));
	}

	/// <summary>
	/// Two hides log one hide line, so a repeated hide is not sent again; an ad received while
	/// hidden hides again, and placing the banner shows it once, after which a show adds nothing.
	/// </summary>
	[Fact]
	public void AdManagerShowsHidesAndPlacesTheBannerOnce() {
		Open("Title");
		AdManager ads = AdManager.instance;
		Host.log.Clear();
		ads.ShowAdBanner(false);
		ads.ShowAdBanner(false);
		Assert.Equal(1, Count("ADGUnitySDK.hideADG()"));
		ads.SendMessage("ADGReceiveAd", "banner");
		Assert.Equal(2, Count("ADGUnitySDK.hideADG()"));

		ads.SetBannerPos(AdManager.Pos_X.RIGHT, AdManager.Pos_Y.TOP);
		Assert.True(Logged("ADGUnitySDK.changeLocationADG(RIGHT, TOP)"));
		Assert.Equal(1, Count("ADGUnitySDK.showADG()"));
		ads.ShowAdBanner(true);
		Assert.Equal(1, Count("ADGUnitySDK.showADG()"));
	}

	/// <summary>
	/// Given only a bottom Y setting, the first frame must log REFT as the X, hide the banner and
	/// never show it.
	/// </summary>
	[Fact]
	public void AdManagerStartsWithTheBannerHiddenWhenSetSo() {
		AdManager ads = Make("AdManager").AddComponent<AdManager>();
		ads.m_BannerSetting = new AdManager.AdBannerSetting { DEFFALT_AD_BANNER_Y = AdManager.Pos_Y.BOTTOM };
		ads.FelloObject = Make("Fello");
		Host.Frame();
		Assert.True(Logged("ADGUnitySDK.changeLocationADG(REFT, BOTTOM)"));
		Assert.True(Logged("ADGUnitySDK.hideADG()"));
		Assert.False(Logged("ADGUnitySDK.showADG()"));
	}

	[Fact]
	public void AdManagerDrivesTheDirectTapStripAndFello() {
		Open("Title");
		AdManager ads = AdManager.instance;
		Host.log.Clear();
		ads.SetDirectTap(false);
		Assert.True(Logged("DirectTap.Icon.Dismiss()"));
		Assert.False(Logged("DirectTap.Icon.Show()"));
		ads.SetDirectTap(true, 60, 3);
		Assert.True(Logged("DirectTap.Icon.SetIconSize(60)"));
		Assert.True(Logged("DirectTap.Icon.SetIconPosition('bottom')"));
		Assert.True(Logged("DirectTap.Icon.Show()"));
		ads.MakeVisible(false);
		Assert.True(Logged("DirectTap.Icon.MakeVisible(False)"));
		ads.SetFelloState(false);
		Assert.False(Active("Fello"));
	}

	/// <summary>
	/// The four sprite names line up by index with the four store names in the test below, so
	/// spriteId picks the expected store.
	/// </summary>
	static HouseAd MakeHouseAd() {
		GameObject go = Make("HouseAd");
		go.AddComponent<tk2dSprite>().spriteNames = new[] { "house_ad_jump", "house_ad_dash", "house_ad_fanmagi", "house_ad_cannon" };
		HouseAd ad = go.AddComponent<HouseAd>();
		Host.Frame();
		return ad;
	}

	/// <summary>
	/// Capped at 50 tries so the loop ends even if the ad never shows; the assert then fails.
	/// </summary>
	static void PopUntilShown(HouseAd ad) {
		for (int i = 0; i < 50 && !ad.gameObject.activeSelf; i++) {
			ad.Pop(true);
		}
		Assert.True(ad.gameObject.activeSelf);
	}

	[Fact]
	public void HouseAdShowsOneTimeInFiveAndAClickOpensItsStore() {
		HouseAd ad = MakeHouseAd();
		Assert.False(ad.gameObject.activeSelf);
		int shown = 0;
		// Random is seeded, so the 200 pops give the same count each run; one in five would be 40,
		// inside the 25 to 55 window.
		for (int i = 0; i < 200; i++) {
			ad.Pop(true);
			shown += ad.gameObject.activeSelf ? 1 : 0;
		}
		Assert.InRange(shown, 25, 55);

		PopUntilShown(ad);
		tk2dSprite sprite = ad.GetComponent<tk2dSprite>();
		string store = new[] { "chalk_jump", "chalk_dash", "fantasyofthemagic", "chalk_cannon" }[sprite.spriteId];
		ad.SendMessage("ClickAd");
		Assert.True(Logged("Application.OpenURL(market://details?id=jp.co.dravito.lormerio." + store + ")"));
		Assert.False(ad.gameObject.activeSelf);
		ad.SendMessage("ClickAd");
		Assert.Equal(1, Count("Application.OpenURL"));
	}

	[Fact]
	public void HouseAdCloseButtonHidesIt() {
		HouseAd ad = MakeHouseAd();
		PopUntilShown(ad);
		ad.SendMessage("ClickBatu");
		Assert.False(ad.gameObject.activeSelf);
		Assert.False(Logged("Application.OpenURL"));
	}

	[Fact]
	public void SampleStartsTheSdkAndLogsItsAnswers() {
		Open("Sample");
		Assert.True(Logged("DIRECTTAP_UNITY OnEnable"));
		Assert.True(Logged("DIRECTTAP_UNITY Start Direct-Tap SDK"));
		Assert.True(Logged("DirectTap.Starter.SetFullScreenOrientation(2)"));
		Assert.True(Logged("DirectTap.Icon.SetIconSize(75)"));
		Assert.True(Logged("DirectTap.Banner.Show()"));

		// 568 is half of the 1136-pixel screen width.
		Host.Click(568, 130);
		Assert.True(Logged("DIRECTTAP_UNITY Show FullScreen overlay"));
		Assert.True(Logged("DIRECTTAP_UNITY Can't be shown because : No applications"));
		Host.Click(568, 490);
		Host.Click(568, 490);
		Assert.True(Logged("DirectTap.Icon.ChangePosition('top-right')"));
		Assert.True(Logged("DirectTap.Icon.ChangePosition('top-left')"));
		Host.Click(568, 1570);
		Assert.True(Logged("DIRECTTAP_UNITY onFailedToReceiveAds because no application"));
		Host.Click(568, 60);
		Host.Click(100, 130);
		Assert.Equal(1, Count("Show FullScreen overlay"));
	}

	/// <summary>
	/// Turning Sample off and on gives one OnDisable and loading Title the second; after that a
	/// full-screen show with a listener adds no new refusal line.
	/// </summary>
	[Fact]
	public void SampleBackShowsTheFinishScreenAndLeavingUnhooksIt() {
		Open("Sample");
		GameObject sample = Host.Find("Sample");
		sample.SetActive(false);
		sample.SetActive(true);
		Host.Key(KeyCode.Escape);
		Assert.True(Logged("DIRECTTAP_UNITY Show FinishScreen overlay No Wait when back is pressed"));
		Assert.True(Logged("DirectTap.FinishScreen.SetNoWait(True)"));
		Assert.Equal(1, Count("Can't be shown because"));

		Open("Title");
		Assert.Equal(2, Count("DIRECTTAP_UNITY OnDisable"));
		new DirectTapPluginAndroid.FullScreen().SetUseListener(true).Show();
		Assert.Equal(1, Count("Can't be shown because"));
	}
}
