/*
 * Drives the Title scene through Host.Tap, Host.Key and Host.Frame. Each test checks which objects
 * are active, TitleBase.SceneState, Define.GAME_MODE, PlayerPrefs, Application.loadedLevel and the
 * lines the engine logs for native calls and sounds. PlayerPrefs written before Open change what
 * the scene shows on load. Choosing a mode sets GAME_MODE at once, but the game level (index 1)
 * loads only after a 12-frame fade. Logged checks match a substring, so only the start of each
 * call line is fixed.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>The title scene: jobs 1 to 8.</summary>
public class TitleTests : GameTest {

	[Fact]
	public void TitleStartFadesInAndStartsTheServicesAndTweens() {
		Open("Title");
		Transform effect = Host.Find("Efect01").transform;
		// Open runs one frame, and by then the effect scale is between 2.2 and 2.25. It shrinks
		// over the next 12 frames.
		Assert.InRange(effect.localScale.x, 2.2f, 2.25f);
		Host.Frame(12);

		// After 12 frames the fade object is gone and the native service calls have been logged.
		Assert.False(Active("Fade"));
		Assert.True(Logged("TapjoyPlugin.RequestTapjoyConnect"));
		Assert.True(Logged("NakamapUnity.NakamapSignupWithBaseName(TitleBase"));
		Assert.True(Logged("NakamapUnity.NakamapRegisterJumpObserver"));
		Assert.True(Logged("ADGUnitySDK.changeLocationADG(CENTER, BOTTOM)"));
		Assert.True(Logged("DirectTap.Icon.Show()"));
		Assert.True(Active("Fello"));
		Assert.False(AudioListener.pause);
		Assert.True(Active("MuteOff"));
		Assert.False(Active("MuteOn"));
		Assert.InRange(effect.localScale.x, 1.01f, 2.2f);
		// Title2 starts at scale 1, is between 1.01 and 1.49 30 frames later, and reaches 1.5
		// after 150 more.
		Assert.Equal(1, Host.Find("Title2").transform.localScale.x);
		Host.Frame(30);
		Assert.InRange(Host.Find("Title2").transform.localScale.x, 1.01f, 1.49f);
		Host.Frame(150);
		Assert.Equal(1.5f, Host.Find("Title2").transform.localScale.x, 3);
	}

	[Fact]
	public void TitleAppliesTheSavedMuteToTheSoundAndTheButtons() {
		// Mute is read when the scene loads: a saved 1 pauses the listener and shows MuteOn.
		PlayerPrefs.SetInt("Mute", 1);
		Open("Title");
		Assert.True(AudioListener.pause);
		Assert.True(Active("MuteOn"));
		Assert.False(Active("MuteOff"));
	}

	[Fact]
	public void NormalAndHardSetTheModeAndFadeIntoTheGame() {
		Open("Title");
		// The tap sets the mode at once, but level 0 stays loaded until the 12-frame fade ends.
		Host.Tap("Hard");
		Assert.Equal(Define.DEFINE_HARD_MODE, Define.GAME_MODE);
		Assert.Equal(0, Application.loadedLevel);
		Host.Frame(12);
		Assert.Equal(1, Application.loadedLevel);

		// Open reloads the title within the same test. Normal also logs the hideADG call.
		Open("Title");
		Host.Tap("Normal");
		Assert.Equal(Define.DEFINE_NORMAL_MODE, Define.GAME_MODE);
		Assert.True(Logged("ADGUnitySDK.hideADG()"));
		Host.Frame(12);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void EasyAndWhiteAskOnTheFirstPlayOnly() {
		Open("Title");
		// Easy and White share the FirstPlay key. Cancelling the first dialog stores 1 and stays
		// on the title, so the later White tap skips the dialog and starts.
		Host.Tap("Easy");
		Assert.Equal(Define.DEFINE_EASY_MODE, Define.GAME_MODE);
		Assert.True(Active("FirstDialog"));
		Host.Tap("FirstCancel");
		Assert.False(Active("FirstDialog"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstPlay"));
		Assert.Equal(0, Application.loadedLevel);

		Host.Tap("White");
		Assert.Equal(Define.DEFINE_WHITE_MODE, Define.GAME_MODE);
		Assert.False(Active("FirstDialog"));
		Host.Frame(12);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void FirstDialogOkOpensTheHelpPanel() {
		Open("Title");
		Host.Tap("White");
		// FirstOk also stores FirstPlay, and it switches to the help panel instead of starting.
		Host.Tap("FirstOk");
		Assert.Equal(TitleBase.SCENE_HELP, Get<TitleBase>("TitleBase").SceneState);
		Assert.False(Active("FirstDialog"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstPlay"));
	}

	[Fact]
	public void ExAsksOnTheFirstExPlayThenStarts() {
		Open("Title");
		// EX keeps its own ExPlay key. Cancelling stores it and starts nothing, even after 12
		// frames, and the next EX tap starts without asking.
		Host.Tap("Ex");
		Assert.Equal(Define.DEFINE_EX_MODE, Define.GAME_MODE);
		Assert.True(Active("ExDialog"));
		Host.Tap("ExCancel");
		Assert.False(Active("ExDialog"));
		Assert.Equal(1, PlayerPrefs.GetInt("ExPlay"));
		Host.Frame(12);
		Assert.Equal(0, Application.loadedLevel);

		Host.Tap("Ex");
		Assert.False(Active("ExDialog"));
		Host.Frame(12);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ExDialogOkStartsTheGame() {
		Open("Title");
		Host.Tap("Ex");
		// ExOk stores ExPlay and starts the EX game.
		Host.Tap("ExOk");
		Assert.Equal(1, PlayerPrefs.GetInt("ExPlay"));
		Host.Frame(12);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(Define.DEFINE_EX_MODE, Define.GAME_MODE);
	}

	[Fact]
	public void PanelsSlideToTheirPlaceAndBackGoesHome() {
		Open("Title");
		TitleBase title = Get<TitleBase>("TitleBase");
		// The object named GameScene carries the panels. Achieve slides it to x = -71.5 within 10
		// frames, and Back returns it to 0.
		Transform panels = Host.Find("GameScene").transform;
		Host.Tap("Achieve");
		Host.Frame(10);
		Assert.Equal(-71.5f, panels.localPosition.x, 2);
		Host.Tap("Back");
		Host.Frame(10);
		Assert.Equal(0, panels.localPosition.x, 2);

		Host.Tap("Ranking");
		Assert.Equal(TitleBase.SCENE_RANKING, title.SceneState);
		Host.Tap("WorldRanking");
		Assert.Equal(TitleBase.SCENE_WORLD_RANKING, title.SceneState);
		// Help also logs an analytics event.
		Host.Tap("Help");
		Assert.Equal(TitleBase.SCENE_HELP, title.SceneState);
		Assert.True(Logged("currentActivity.CallGoogleAnalyticsEvent(アクティブ, ボタン, ヘルプ, 1)"));
	}

	[Fact]
	public void EscapeGoesBackToTheTitlePanelThenLeavesThroughTheActivity() {
		Open("Title");
		Host.Tap("Ranking");
		// The first Escape goes from Ranking back to the title panel without the exit call. Only
		// Escape on the title panel logs CallExchanger. A frame follows each key so the scene
		// reads it.
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(TitleBase.SCENE_TITLE, Get<TitleBase>("TitleBase").SceneState);
		Assert.False(Logged("CallExchanger"));
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.True(Logged("currentActivity.CallExchanger()"));
	}

	[Fact]
	public void StartTitleOneOpensOnTheRankingPanel() {
		// StartTitle 1 makes the scene open on the ranking panel.
		PlayerPrefs.SetInt("StartTitle", 1);
		Open("Title");
		Assert.Equal(TitleBase.SCENE_RANKING, Get<TitleBase>("TitleBase").SceneState);
	}

	[Fact]
	public void ToggleMuteFlipsTheSoundAndSwapsTheButtons() {
		Open("Title");
		// MuteOff pauses the listener, saves Mute 1 and swaps the buttons. The log is cleared so
		// the sound check sees only what unmuting played.
		Host.Tap("MuteOff");
		Assert.True(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("Mute"));
		Assert.True(Active("MuteOn"));
		Assert.False(Active("MuteOff"));
		Host.log.Clear();
		Host.Tap("MuteOn");
		Assert.False(AudioListener.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("Mute"));
		Assert.True(Active("MuteOff"));
		Assert.True(Logged("[sound] pen_botan"));
	}

	[Fact]
	public void SoundEffectsPlayOnlyWhileSoundSettingsIsZero() {
		Open("Title");
		// The sound setting is written after Open and still applies, so it is read at the moment a
		// sound would play.
		PlayerPrefs.SetInt(Define.DEFINE_SOUND_SETTINGS, Define.SOUND_OFF);
		Host.Tap("Ranking");
		Assert.False(Logged("[sound]"));
		PlayerPrefs.SetInt(Define.DEFINE_SOUND_SETTINGS, Define.SOUND_ON);
		Host.Tap("Ranking");
		Assert.True(Logged("[sound] pen_botan"));
	}

	[Fact]
	public void WipeScoresClearsEverySavedValue() {
		Open("Title");
		// Tapping MuteOff first saves a key, so the empty list shows that Wipe removed it too.
		Host.Tap("MuteOff");
		Host.Tap("Wipe");
		Assert.Empty(PlayerPrefs.List());
	}

	[Fact]
	public void ShareUsesTheLanguagesText() {
		Open("Title");
		Host.Tap("Share");
		Assert.True(Logged("currentActivity.CallSocialIntent(Casual game「Pen Catch」"));

		// The title is reopened under ja-JP, and the shared text switches to the Japanese one.
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		Open("Title");
		Host.Tap("Share");
		Assert.True(Logged("currentActivity.CallSocialIntent(カジュアルアプリ「ペンキャッチ」"));
	}

	[Fact]
	public void TitleExtrasSelectThePlayerAndCallTheirServices() {
		Open("Title");
		tk2dSprite player = Get<tk2dSprite>("PlayerSelect");
		// Each Player tap flips the droid flag and switches the selected sprite between
		// droid_dash1 and player_dash1.
		Host.Tap("Player");
		Assert.True(Define.DEFINE_DROID_MODE_FLG);
		Assert.Equal("droid_dash1", player.spriteNames[player.spriteId]);
		Host.Tap("Player");
		Assert.False(Define.DEFINE_DROID_MODE_FLG);
		Assert.Equal("player_dash1", player.spriteNames[player.spriteId]);

		Host.Tap("GameFeat");
		Assert.True(Logged("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController.show(currentActivity)"));
		Host.Tap("WorldRank");
		Assert.True(Logged("NakamapUnity.NakamapOpenRankingEntries(pen_catch)"));
		// WebView logs both creating the view and making it visible.
		Host.Tap("WebView");
		Assert.True(Logged("currentActivity.showWebView(currentActivity, http://ads.example/add/, 0.845, 0, 0.2, 0.2)"));
		Assert.True(Logged("currentActivity.webViewVisible(currentActivity, True)"));
	}

	[Fact]
	public void WebViewIsNotCreatedWithoutANetwork() {
		// With no network, tapping WebView logs no creation call.
		Application.internetReachability = NetworkReachability.NotReachable;
		Open("Title");
		Host.Tap("WebView");
		Assert.False(Logged("showWebView"));
	}

	[Fact]
	public void HighScoreTableIsSeededThenShowsTheSavedScores() {
		Open("Title");
		// On a fresh load the table shows zeros and a zero date. Grea is stored as 0, and the -1
		// default passed to GetInt proves it was written.
		Host.Frame();
		Assert.Equal("0", Shown("HighScore5"));
		Assert.Equal("0000/00/00", Shown("Date1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Grea", -1));

		// Values saved after load appear after a single frame.
		PlayerPrefs.SetInt("HighScore2", 42);
		PlayerPrefs.SetString("Date2", "2026/12/01");
		Host.Frame();
		Assert.Equal("42", Shown("HighScore2"));
		Assert.Equal("2026/12/01", Shown("Date2"));
	}

	[Fact]
	public void AchievementsUnlockByTheirMilestones() {
		// Lit achievements have red 1 and dark ones red 0. Achivment15 is the Grea badge with goal
		// 25, as the next test shows, so Grea 10 leaves it dark.
		PlayerPrefs.SetInt("HighScore1", 40);
		PlayerPrefs.SetInt("Grea", 10);
		PlayerPrefs.SetInt("Exce", 4);
		Open("Title");
		Assert.Equal(1, Get<tk2dSprite>("Achivment05").color.r);
		Assert.Equal(0, Get<tk2dSprite>("Achivment06").color.r);
		Assert.Equal(1, Get<tk2dSprite>("Achivment14").color.r);
		Assert.Equal(0, Get<tk2dSprite>("Achivment15").color.r);
		Assert.Equal(0, Get<tk2dSprite>("Achivment17").color.r);
		Assert.Equal(1.5f, Host.Find("Achivment13").transform.localScale.x);
	}

	[Fact]
	public void AchievementButtonsShowCategoryAndGoalAndMoveTheHighlight() {
		Open("Title");
		Assert.True(Active("High"));
		Assert.False(Active("Grea") || Active("Exce"));
		// BT15 shows the Grea category and goal 25. It also moves AchivmentBack to the badge's x
		// and y, 0.5 further along z.
		Host.Tap("BT15");
		Assert.True(Active("Grea"));
		Assert.False(Active("High"));
		Assert.False(Active("Exce"));
		Assert.Equal("25", Shown("Number"));
		Vector3 badge = Host.Find("Achivment15").transform.position;
		Vector3 back = Host.Find("AchivmentBack").transform.position;
		Assert.Equal(badge.x, back.x);
		Assert.Equal(badge.y, back.y);
		Assert.Equal(badge.z + 0.5f, back.z);

		// BT12 switches to High with goal 200.
		Host.Tap("BT12");
		Assert.True(Active("High"));
		Assert.Equal("200", Shown("Number"));
	}

	[Fact]
	public void EmblemPanelShowsCategoryAndGoal() {
		// Emblem_e works alone once its sprites and text are wired: BT19, sent as a message, shows
		// Exce with goal 25.
		Emblem_e emblem = Make("Emblem").AddComponent<Emblem_e>();
		emblem.High = Make("High").AddComponent<tk2dSprite>();
		emblem.Grea = Make("Grea").AddComponent<tk2dSprite>();
		emblem.Exce = Make("Exce").AddComponent<tk2dSprite>();
		emblem.Number = Make("Number").AddComponent<tk2dTextMesh>();
		Host.Frame();
		emblem.SendMessage("BT19");
		Assert.True(Active("Exce"));
		Assert.False(Active("Grea"));
		Assert.Equal("25", Shown("Number"));
	}
}
