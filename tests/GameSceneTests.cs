/*
 * Plays the game scene a frame or a tap at a time and checks the intro pieces, catching and
 * grading the pen, the speed curve, background changes, game over, the result screen with its
 * high-score table, emblems and sharing, pause, fade and reload. Time.deltaTime is 0.02 s at a
 * time scale of 1, so 50 frames make one second. ResultOf and Table seed and read the five saved
 * slots so a test can start at the result screen.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>The game scene: jobs 9 to 16.</summary>
public class GameSceneTests : GameTest {

	/// <summary>
	/// Object.Destroy only queues the object, so the frame after the tap is needed before the start
	/// pieces are gone.
	/// </summary>
	[Fact]
	public void TappingToStartStartsTheGameAndRemovesTheStartPieces() {
		Open("GameScene");
		Assert.False(Get<StartGame>("StartGame").start);
		Host.Tap("ScreenTouch0");
		Host.Frame();
		Assert.True(Get<StartGame>("StartGame").start);
		Assert.Null(Host.Find("TouchToStart"));
		Assert.Null(Host.Find("StartButton"));
		Assert.False(Active("ScreenTouch0"));
	}

	/// <summary>
	/// Each digit lasts 50 frames, one second: 3 at the first frame, then 2, 1 and 0, which has
	/// begun to fade, and 25 frames later both objects are gone.
	/// </summary>
	[Fact]
	public void StartSignalCountsDownThenFadesAway() {
		TextMesh digit = Make("Digit").AddComponent<TextMesh>();
		digit.gameObject.AddComponent<Renderer>();
		StartSignal signal = Make("Signal").AddComponent<StartSignal>();
		signal.num_text = digit;
		Host.Frame();
		Assert.Equal("3", digit.text);
		Host.Frame(50);
		Assert.Equal("2", digit.text);
		Host.Frame(50);
		Assert.Equal("1", digit.text);
		Host.Frame(50);
		Assert.Equal("0", digit.text);
		Assert.InRange(digit.renderer.material.color.a, 0, 0.99f);
		Host.Frame(25);
		Assert.Null(Host.Find("Signal"));
		Assert.Null(Host.Find("Digit"));
	}

	/// <summary>
	/// StartUp sits at (5, 6, 0); Ready must be at its x and scaled up within 10 frames and gone by
	/// frame 110, and Go at its y, with Go and StartUp gone 75 frames later.
	/// </summary>
	[Fact]
	public void StartUpShowsReadyThenGo() {
		StartUp startUp = Make("StartUp").AddComponent<StartUp>();
		startUp.gameObject.AddComponent<Rigidbody>();
		startUp.Ready = Make("Ready");
		startUp.Ready.AddComponent<Rigidbody>();
		startUp.Go = Make("Go");
		startUp.Go.AddComponent<Rigidbody>();
		startUp.transform.position = new Vector3(5, 6, 0);
		Host.Frame(10);
		Assert.Equal(5, startUp.Ready.transform.position.x);
		Assert.True(startUp.Ready.transform.localScale.x > 1);
		Host.Frame(100);
		Assert.Null(Host.Find("Ready"));
		Assert.Equal(6, startUp.Go.transform.position.y);
		Host.Frame(75);
		Assert.Null(Host.Find("Go"));
		Assert.Null(Host.Find("StartUp"));
	}

	/// <summary>
	/// Each sprite takes 15 frames, 0.3 s; showing the third hides the second again, and 45 frames
	/// later Show is gone.
	/// </summary>
	[Fact]
	public void ShowStepsThroughItsSpritesAndGoes() {
		Show show = Make("Show").AddComponent<Show>();
		show.show01 = Make("s1").AddComponent<tk2dSprite>();
		show.show02 = Make("s2").AddComponent<tk2dSprite>();
		show.show03 = Make("s3").AddComponent<tk2dSprite>();
		Host.Frame();
		Assert.Equal(1, show.show01.color.a);
		Host.Frame(15);
		Assert.Equal(1, show.show02.color.a);
		Host.Frame(15);
		Assert.Equal(1, show.show03.color.a);
		Assert.Equal(0, show.show02.color.a);
		Host.Frame(45);
		Assert.Null(Host.Find("Show"));
	}

	/// <summary>
	/// Within 20 frames the clone appears six units below Hand2 while the template Pen also moves;
	/// 60 frames later the clone has stopped at y 33 with Hand2 closed. The last argument of these
	/// Equal calls rounds both sides to that many decimals.
	/// </summary>
	[Fact]
	public void ATimedTapCatchesThePenAndScores() {
		Scores scores = StartRound();
		Hand2 hand2 = Get<Hand2>("Hand2");
		Host.Frame(20);
		Transform pen = Host.Find("Pen(Clone)").transform;
		Assert.Equal(hand2.transform.position.y - 6, pen.position.y, 2);
		float template = Host.Find("Pen").transform.position.y;
		Host.Frame();
		Assert.NotEqual(template, Host.Find("Pen").transform.position.y);
		Host.Frame(60);
		Assert.Equal(33, pen.position.y, 2);
		Assert.False(hand2.Open);

		TapForFirstPen(0);
		Assert.Equal(1, scores.score);
		Assert.Equal(1, scores.Exce);
		Assert.True(Logged("[sound] pen_hakusyu"));
		Assert.True(Active("Excellent(Clone)"));
		Host.Frame(30);
		Assert.Null(Host.Find("Excellent(Clone)"));
		Host.Frame(200);
		Assert.True(Logged("[sound] pen_drop"));
	}

	/// <summary>
	/// 0, -1 and -3 give Excellent, Great and Good, each with its sound and effect, and only -1
	/// adds to Grea.
	/// </summary>
	[Theory]
	[InlineData(0, "[sound] pen_hakusyu", "Excellent(Clone)")]
	[InlineData(-1, "[sound] great", "Great(Clone)")]
	[InlineData(-3, "[sound] good", "Good(Clone)")]
	public void TheGradeGoesByTheDistanceFromTheGrabPoint(int offset, string sound, string effect) {
		Scores scores = StartRound();
		TapForFirstPen(offset);
		Assert.Equal(1, scores.score);
		Assert.True(Logged(sound));
		Assert.True(Active(effect));
		Assert.Equal(offset == -1 ? 1 : 0, scores.Grea);
	}

	/// <summary>
	/// An offset of 5 leaves Stop2 active and no catch; 20 frames later the round is over with a
	/// score of 0.
	/// </summary>
	[Fact]
	public void APenReachingStopDuringACloseIsMissed() {
		Scores scores = StartRound();
		TapForFirstPen(5);
		Assert.True(Active("Stop2"));
		Host.Frame(20);
		Assert.Equal(0, scores.score);
		Assert.True(Active("Game_Over"));
	}

	/// <summary>
	/// The caught pen holds still for 10 frames, has dropped and turned by frame 30 and is
	/// destroyed by frame 50, so it compares equal to null; the round goes on.
	/// </summary>
	[Fact]
	public void ACaughtPenSlipsAwayOnceTheHandOpens() {
		StartRound();
		TapForFirstPen(0);
		Transform pen = Host.Find("Pen(Clone)").transform;
		float y = pen.position.y;
		Host.Frame(10);
		Assert.Equal(y, pen.position.y);
		Host.Frame(20);
		Assert.True(pen.position.y < y);
		Assert.True(pen.localEulerAngles.z > 0);
		Host.Frame(20);
		Assert.True(pen == null);
		Assert.False(Active("Game_Over"));
	}

	/// <summary>
	/// A score of 2 gives speed 0.41 and 10 gives 0.42 with a waitSpread of 0.05 on Hand2; a speed
	/// of 5 is brought back to 1 within one frame.
	/// </summary>
	[Fact]
	public void ThePenFallsFasterAndHand2WaitsLessAsTheScoreRises() {
		Scores scores = StartRound();
		Host.Frame(20);
		Pen pen = Host.Find("Pen(Clone)").GetComponent<Pen>();
		Hand2 hand2 = Get<Hand2>("Hand2");
		scores.score = 2;
		Host.Frame(2);
		Assert.Equal(0.41f, pen.speed, 4);
		scores.score = 10;
		Host.Frame(2);
		Assert.Equal(0.42f, pen.speed, 4);
		Assert.Equal(0.05f, Field<float>(hand2, "waitSpread"), 4);
		pen.speed = 5;
		Host.Frame();
		Assert.Equal(1, pen.speed);
	}

	/// <summary>
	/// The score climbs by 2 a frame from 2 to 10; the first pen is gone 50 frames later and its
	/// successor starts at 0.45.
	/// </summary>
	[Fact]
	public void EachNewPenStartsFromTheSpeedTheScoreHasReached() {
		Scores scores = StartRound();
		TapForFirstPen(0);
		for (int score = 2; score <= 10; score += 2) {
			scores.score = score;
			Host.Frame();
		}
		GameObject first = Host.Find("Pen(Clone)");
		Host.Frame(50);
		Assert.True(first == null);
		Assert.Equal(0.45f, Get<Pen>("Pen(Clone)").speed, 4);
	}

	/// <summary>
	/// 4 keeps the first background and 5 sets now to 2 and last to 1; after 50 frames the new
	/// sprite is fully shown and the old half faded, and 60 frames later the old one is off.
	/// </summary>
	[Fact]
	public void EveryFifthPointMovesTheBackgroundOn() {
		Scores scores = StartRound();
		BackGround2 background = Get<BackGround2>("BackGround2");
		scores.score = 4;
		Host.Frame();
		Assert.Equal(1, background.now);
		scores.score = 5;
		Host.Frame();
		Assert.Equal(2, background.now);
		Assert.Equal(1, background.last);
		Host.Frame(50);
		Assert.Equal(1, Get<tk2dSprite>("BackGround01").color.a);
		Assert.InRange(Get<tk2dSprite>("BackGround00").color.a, 0.4f, 0.6f);
		Host.Frame(60);
		Assert.False(Active("BackGround00"));
		Assert.Equal("5", Shown("ScoreText"));
	}

	/// <summary>
	/// Eleven changes, each given 105 frames, end on BackGround32; the twelfth sets now to 1 at
	/// once, but BackGround00 comes back only once the last one has faded, between 50 and 110
	/// frames.
	/// </summary>
	[Fact]
	public void TheBackgroundWrapsToTheFirstOnlyWhenTheLastHasFaded() {
		Open("GameScene");
		BackGround2 background = Get<BackGround2>("BackGround2");
		for (int i = 0; i < 11; i++) {
			background.ChangeBackground();
			Host.Frame(105);
		}
		Assert.False(Active("BackGround00"));
		Assert.Equal(1, Get<tk2dSprite>("BackGround32").color.a);
		background.ChangeBackground();
		Assert.Equal(1, background.now);
		Host.Frame(50);
		Assert.False(Active("BackGround00"));
		Host.Frame(60);
		Assert.True(Active("BackGround00"));
		Assert.Equal(1, Get<tk2dSprite>("BackGround00").color.a);
	}

	/// <summary>
	/// With no tap the pen is missed within 150 frames; the result opens within 100 more and the
	/// web view is shown once 20 frames after that.
	/// </summary>
	[Fact]
	public void AnUncaughtPenEndsTheGameAndOpensTheResult() {
		StartRound();
		Host.Frame(150);
		Assert.True(Active("Game_Over"));
		Assert.True(Logged("[sound] pen_dame"));
		Assert.True(Get<Hand>("Hand").pause);
		Assert.True(Get<Hand2>("Hand2").pause);
		Assert.False(Active("Result"));
		Host.Frame(100);
		Assert.True(Active("Result"));
		Assert.True(Get<Game_Over>("Game_Over").Over);
		Host.Frame(20);
		Assert.Equal(1, Count("webViewVisible(currentActivity, True)"));
	}

	/// <summary>
	/// The game-over message slides for 130 frames to x -390 and opens the result the next frame;
	/// the goal message takes 150 frames and stops at -302.
	/// </summary>
	[Fact]
	public void GameOverAndGoalMessagesSlideAndOpenTheResult() {
		Open("GameScene");
		Result result = Get<Result>("Result");
		GameOverMessage gameOver = Make("GameOverMessage").AddComponent<GameOverMessage>();
		gameOver.result = result;
		gameOver.text_mesh = gameOver.gameObject.AddComponent<TextMesh>();
		gameOver.gameObject.AddComponent<Renderer>();
		Host.Frame();
		gameOver.StartMessage();
		Host.Frame(130);
		Assert.Equal(-390, gameOver.transform.position.x);
		Assert.False(result.gameObject.activeSelf);
		Host.Frame();
		Assert.True(result.gameObject.activeSelf);

		result.gameObject.SetActive(false);
		GoalMessage goal = Make("GoalMessage").AddComponent<GoalMessage>();
		goal.result = result;
		Host.Frame();
		goal.StartMessage();
		Host.Frame(150);
		Assert.False(result.gameObject.activeSelf);
		Host.Frame();
		Assert.True(result.gameObject.activeSelf);
		Assert.Equal(-302, goal.transform.position.x);
		Host.Frame(5);
		Assert.Equal(2, Count("webViewVisible(currentActivity, True)"));
	}

	/// <summary>
	/// HighScore1 starts at 0, so a score of 1 is a new best while Best still shows the old 0; the
	/// date is stored as yyyy/MM/dd.
	/// </summary>
	[Fact]
	public void TheResultShowsTheScoreRecordsAndPostsIt() {
		PlayerPrefs.SetInt("HighScore1", 0);
		StartRound();
		TapForFirstPen(0);
		Host.Frame(350);
		Assert.Equal("1", Shown("Score"));
		Assert.Equal("0", Shown("Best"));
		Assert.True(Active("New"));
		Assert.Equal(1, PlayerPrefs.GetInt("HighScore1"));
		Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), PlayerPrefs.GetString("Date1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Exce"));
		Assert.True(Logged("NakamapUnity.NakamapSendRanking(ResultScores, NakamapSendRankingCallback, id, pen_catch, 1, False)"));
		Assert.True(Logged("currentActivity.webViewVisible(currentActivity, True)"));
	}

	/// <summary>Opens the result of a round that ended on these counts, over this saved table.</summary>
	static void ResultOf(int score, int grea, int exce, params int[] table) {
		// Slot i + 1 gets table[i] and the date dayN, so the dates tell which slot each score came
		// from.
		for (int i = 0; i < table.Length; i++) {
			PlayerPrefs.SetInt("HighScore" + (i + 1), table[i]);
			PlayerPrefs.SetString("Date" + (i + 1), "day" + (i + 1));
		}
		Scores scores = StartRound();
		Host.Frame();
		scores.score = score;
		scores.Grea = grea;
		scores.Exce = exce;
		Get<Result>("Result").StartResult();
		Host.Frame();
	}

	static string Table() {
		string table = "";
		for (int i = 1; i <= 5; i++) {
			table += PlayerPrefs.GetInt("HighScore" + i) + "@" + PlayerPrefs.GetString("Date" + i) + " ";
		}
		return table.Trim().Replace(DateTime.Now.ToString("yyyy/MM/dd"), "today");
	}

	/// <summary>
	/// Over 50, 40, 30, 20, 10 a score goes in ahead of the first entry it beats or ties and the
	/// last slot drops: 35 lands third and pushes out 10@day5, and 5 stays out. New shows only from
	/// 50 up, and Best shows the old 50.
	/// </summary>
	[Theory]
	[InlineData(60, "60@today 50@day1 40@day2 30@day3 20@day4", true)]
	[InlineData(50, "50@today 50@day1 40@day2 30@day3 20@day4", true)]
	[InlineData(45, "50@day1 45@today 40@day2 30@day3 20@day4", false)]
	[InlineData(35, "50@day1 40@day2 35@today 30@day3 20@day4", false)]
	[InlineData(25, "50@day1 40@day2 30@day3 25@today 20@day4", false)]
	[InlineData(15, "50@day1 40@day2 30@day3 20@day4 15@today", false)]
	[InlineData(5, "50@day1 40@day2 30@day3 20@day4 10@day5", false)]
	public void TheScoreTakesItsPlaceInTheFiveSlotTable(int score, string table, bool isNew) {
		ResultOf(score, 0, 0, 50, 40, 30, 20, 10);
		Assert.Equal(table, Table());
		Assert.Equal(isNew, Active("New"));
		Assert.Equal("50", Shown("Best"));
	}

	/// <summary>
	/// A stored 7 beats the round's 3 and stays, the round's 4 replaces a stored 2, and a score of
	/// 0 is not posted.
	/// </summary>
	[Fact]
	public void GradeRecordsOnlyRise() {
		PlayerPrefs.SetInt("Grea", 7);
		PlayerPrefs.SetInt("Exce", 2);
		ResultOf(0, 3, 4);
		Assert.Equal(7, PlayerPrefs.GetInt("Grea"));
		Assert.Equal(4, PlayerPrefs.GetInt("Exce"));
		Assert.False(Logged("NakamapSendRanking"));
	}

	/// <summary>
	/// The score emblem sits at the Embelem object's x, the Grea one 7 left of it and the Exce one
	/// 7 right; null means no clone. The rows mark band edges, such as Grea 49 giving emblem15 and
	/// 50 emblem16, and counts of 4 giving none.
	/// </summary>
	[Theory]
	[InlineData(4, 4, 4, null, null, null)]
	[InlineData(9, 5, 9, "emblem01", "emblem13", "emblem17")]
	[InlineData(130, 10, 50, "emblem09", "emblem14", "emblem20")]
	[InlineData(100, 49, 25, "emblem08", "emblem15", "emblem19")]
	[InlineData(200, 50, 10, "emblem12", "emblem16", "emblem18")]
	public void EmblemsGoByTheirBands(int score, int grea, int exce, string scoreEmblem, string greaEmblem, string exceEmblem) {
		ResultOf(score, grea, exce);
		Vector3 at = Host.Find("Embelem").transform.position;
		Assert.Equal(scoreEmblem == null ? null : (float?)at.x, Host.Find(scoreEmblem + "(Clone)")?.transform.position.x);
		Assert.Equal(greaEmblem == null ? null : (float?)at.x - 7, Host.Find(greaEmblem + "(Clone)")?.transform.position.x);
		Assert.Equal(exceEmblem == null ? null : (float?)at.x + 7, Host.Find(exceEmblem + "(Clone)")?.transform.position.x);
	}

	/// <summary>
	/// Retry reloads scene 1; Stage and Ranking go to scene 0 with StartTitle 1, which TitleBase
	/// takes as its SceneState a frame later, and Title leaves it at 0.
	/// </summary>
	[Theory]
	[InlineData("ResultRetry", 1, 0)]
	[InlineData("ResultStage", 0, 1)]
	[InlineData("ResultTitle", 0, 0)]
	[InlineData("ResultRanking", 0, 1)]
	public void ResultButtonsLeaveForTheirScene(string button, int level, int startTitle) {
		ResultOf(3, 0, 0);
		Host.Tap(button);
		Assert.True(Logged("currentActivity.webViewVisible(currentActivity, False)"));
		Host.Frame(11);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(level == 0 ? startTitle : 0, PlayerPrefs.GetInt("StartTitle"));
		if (level == 0) {
			Host.Frame();
			Assert.Equal(startTitle, Get<TitleBase>("TitleBase").SceneState);
		}
	}

	/// <summary>
	/// Setting the UI culture to ja-JP makes Application.systemLanguage give Japanese, so the line
	/// text switches from the English one.
	/// </summary>
	[Fact]
	public void ResultSharesTheScoreInTheLanguagesText() {
		ResultOf(12, 0, 0);
		Host.Tap("Share");
		Host.Tap("ShareTwitter");
		Host.Tap("ShareLine");
		Host.Tap("ShareFaceBook");
		Assert.True(Logged("currentActivity.CallSocialIntentScore(12)"));
		Assert.True(Logged("currentActivity.CallSocialIntentTwitter(Casual game「Pen Catch」Test your reflexes! I scored 12!!!"));
		Assert.True(Logged("currentActivity.CallSocialIntentLine(Casual game「Pen Catch」Test your reflexes! I scored 12!!!"));
		Assert.True(Logged("currentActivity.CallSocialIntentFaceBook(https://play.google.com/store/apps/details?id=jp.co.dravito.lormerio.pen_catch)"));

		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		ResultOf(12, 0, 0);
		Host.Tap("ShareLine");
		Assert.True(Logged("currentActivity.CallSocialIntentLine(カジュアルアプリ「ペンキャッチ」集中力を研ぎ澄ませ！12本記録！！"));
	}

	/// <summary>
	/// Time.deltaTime is 0.02 times timeScale, so at a scale of 0 Hand2 does not move over the five
	/// paused frames.
	/// </summary>
	[Fact]
	public void EscapeAndThePauseButtonPauseAndResume() {
		StartRound();
		Host.Key(KeyCode.Escape);
		Assert.True(Active("Pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Logged("currentActivity.webViewVisible(currentActivity, True)"));
		Host.Key(KeyCode.Escape);
		Assert.False(Active("Pause"));
		Assert.Equal(1, Time.timeScale);

		Host.Tap("PauseButton");
		Assert.True(Get<Pause>("Pause").PauseFlg);
		Transform hand2 = Host.Find("Hand2").transform;
		float y = hand2.position.y;
		Host.Frame(5);
		Assert.Equal(y, hand2.position.y);
		Host.Tap("PauseRestart");
		Assert.False(Active("Pause"));
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// After game over the pause button is ignored yet Escape still pauses; once the result is
	/// open, 100 frames later, Escape no longer does.
	/// </summary>
	[Fact]
	public void PauseIsBlockedOnceTheGameIsOver() {
		StartRound();
		Host.Frame(150);
		Host.Tap("PauseButton");
		Assert.False(Get<Pause>("Pause").PauseFlg);
		Host.Key(KeyCode.Escape);
		Assert.True(Get<Pause>("Pause").PauseFlg);
		Host.Key(KeyCode.Escape);
		Host.Frame(100);
		Host.Key(KeyCode.Escape);
		Assert.False(Get<Pause>("Pause").PauseFlg);
	}

	[Theory]
	[InlineData("PauseRetry", 1, 0)]
	[InlineData("PauseTitle", 0, 0)]
	[InlineData("PauseRanking", 0, 1)]
	public void PauseMenuButtonsResumeAndLeave(string button, int level, int startTitle) {
		StartRound();
		Host.Key(KeyCode.Escape);
		Host.Tap(button);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Logged("currentActivity.webViewVisible(currentActivity, False)"));
		Host.Frame(11);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(startTitle, PlayerPrefs.GetInt("StartTitle"));
	}

	/// <summary>
	/// A menu added by hand with the scene's Fade; its ranking button opens Title on the ranking
	/// screen.
	/// </summary>
	[Fact]
	public void PauseMenuComponentLeavesForTheRankingOrTitle() {
		StartRound();
		PauseMenu menu = Make("PauseMenu").AddComponent<PauseMenu>();
		menu.fade = Get<Fade>("Fade");
		Host.Frame();
		menu.SendMessage("ClickRankingBt");
		Assert.True(Logged("currentActivity.webViewVisible(currentActivity, False)"));
		Host.Frame(11);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("StartTitle"));
		Host.Frame();
		Assert.Equal(TitleBase.SCENE_RANKING, Get<TitleBase>("TitleBase").SceneState);
	}

	/// <summary>
	/// The name is capped at 8 characters: the saved Ann plus typed Bobbinsworth keeps AnnBobbi, 3
	/// plus 5.
	/// </summary>
	[Fact]
	public void SendScoreTakesTheNameAndAsksWhetherItIsSent() {
		PlayerPrefs.SetString("SaveName", "Ann");
		GameObject go = Make("SendScore");
		SendScore send = go.AddComponent<SendScore>();
		foreach (string text in new[] { "total", "send", "cancel" }) {
			GameObject t = Make(text);
			t.AddComponent<Renderer>();
			typeof(SendScore).GetField(text + (text == "total" ? "_score_text" : "_text")).SetValue(send, t.AddComponent<TextMesh>());
		}
		send.SendBt = Make("SendBt");
		Host.Frame();
		Assert.False(go.activeSelf);
		Assert.Equal(256, Field<Rect>(send, "inputFormRect").width);

		send.StartSendScore();
		Host.Type("Bobbinsworth");
		Assert.Equal("AnnBobbi", Field<string>(send, "inputNameStr"));
		go.SendMessage("ClickSendScoreSendBt");
		Assert.Equal("AnnBobbi", PlayerPrefs.GetString("SaveName"));
		Host.Frame();
		Assert.True(Logged("currentActivity.GetSendScoreFlg()"));
		Assert.True(send.SendBt.activeSelf);
		go.SendMessage("ClickSendScoreCancelBt");
		Assert.False(go.activeSelf);
	}

	/// <summary>
	/// After 5 frames the fade is half dark with the loading mark off; the scene is unchanged after
	/// 10 frames and is Sample, level 2, after 11.
	/// </summary>
	[Fact]
	public void FadeGoesToBlackLoadsAndSpinsTheLoadingMark() {
		Open("Title");
		Host.Frame(12);
		Fade fade = Get<Fade>("Fade");
		GameObject spinner = Host.Find("load_effect");
		fade.StartFade("Sample");
		Host.Frame(5);
		Assert.InRange(Get<tk2dSprite>("Fade").color.a, 0.3f, 0.7f);
		Assert.False(spinner.activeSelf);
		Host.Frame(5);
		Assert.Equal(0, Application.loadedLevel);
		Host.Frame();
		Assert.Equal(2, Application.loadedLevel);
		Assert.Null(Host.Find("TitleBase"));
	}

	/// <summary>
	/// Each reload path must replace the Hand2 object with a new one in scene 1.
	/// </summary>
	[Fact]
	public void RestartAndTheDemoReloadLoadTheSceneAgain() {
		StartRound();
		GameObject first = Host.Find("Hand2");
		Host.Find("TouchAndMouse").SendMessage("ClickRestert");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(first == Host.Find("Hand2"));
		Assert.NotNull(Host.Find("Hand2"));

		GameObject reload = Make("Reload");
		reload.AddComponent<tk2dDemoReloadController>();
		GameObject second = Host.Find("Hand2");
		reload.SendMessage("Reload");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(second == Host.Find("Hand2"));
	}
}
