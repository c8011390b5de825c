// The game's scenes, built in code as the Unity editor's scenes would hold them: the objects, the
// components and the inspector values that src/ reads. Art is blank: each sprite only names its
// placeholder.
using System;
using UnityEngine;

/// <summary>
/// Each builder below runs inside Host's scene load, after the previous scene's root objects are
/// gone and before any Awake, so every field set here is already in place when the scripts wake.
/// </summary>
public static class Scenes {

	/// <summary>Registers Title (0), GameScene (1) and Sample (2), in build order.</summary>
	public static void Register() {
		Host.Scene("Title", Title);
		Host.Scene("GameScene", Game);
		// Sample is a one-object scene, only the Sample script on a root named Sample.
		Host.Scene("Sample", () => Obj("Sample").AddComponent<Sample>());
	}

	//===================================================================
	// Title
	//===================================================================
	static void Title() {
		// A scene load removes root objects that are not kept, so each scene builds its own
		// SoundManager and Fade.
		SoundManager sound = Sound();
		Fade fade = MakeFade();

		GameObject ads = Obj("AdManager");
		AdManager adManager = ads.AddComponent<AdManager>();
		// The Fello sprite is a child of the AdManager object, so it is removed together with it.
		adManager.FelloObject = Sprite("Fello", ads).gameObject;
		adManager.START_FELLO_STATE = true;
		adManager.DIRECT_TAP_ID = Define.DEFINE_DIRECT_ID;
		adManager.m_BannerSetting = new AdManager.AdBannerSetting {
			DEFFALT_AD_BANNER_X = AdManager.Pos_X.CENTER, DEFFALT_AD_BANNER_Y = AdManager.Pos_Y.BOTTOM, START_BANNER_VIEWFLG = true
		};

		// This root is a panel container named GameScene inside the Title scene; it is not the
		// GameScene scene, which is loaded by name through Host.
		GameObject panels = Obj("GameScene");
		GameObject title = Obj("TitleScene", panels);
		GameObject ranking = Obj("RankingScene", panels);
		// The achievements panel sits 71.5 units to the right of the panel root; TitleBase holds
		// no field for it, and only Achivments hangs under it.
		GameObject achieve = Obj("AchieveScene", panels, 71.5f);

		iTweenTitle tween = Obj("iTweenTitle").AddComponent<iTweenTitle>();
		tween.Title2 = Sprite("Title2", title).gameObject;
		tween.Efect01 = Sprite("Efect01", title).gameObject;
		tween.Efect02 = Sprite("Efect02", title).gameObject;
		tween.Efect03 = Sprite("Efect03", title).gameObject;

		TitleBase titleBase = Obj("TitleBase").AddComponent<TitleBase>();
		titleBase.fade = fade;
		titleBase.Title = tween;
		titleBase.GameScene = panels;
		titleBase.TitleScene = title;
		titleBase.RankingScene = ranking;
		titleBase.sound_manager = sound;
		titleBase.PlayerSelect = Sprite("PlayerSelect", title);
		// This replaces the one-name list that Sprite gave, so PlayerSelect holds two frames.
		titleBase.PlayerSelect.spriteNames = new[] { "player_dash1", "droid_dash1" };
		// Dialogs are root objects that start inactive, so their buttons cannot be tapped until
		// something activates them.
		titleBase.FirstDialog = Dialog("FirstDialog", titleBase, "FirstOk", "ClickFirstOk", "FirstCancel", "ClickFirstCancel");
		titleBase.ExDialog = Dialog("ExDialog", titleBase, "ExOk", "ClickExOk", "ExCancel", "ClickExCancel");
		// MuteOn and MuteOff both send ToggleMute. MuteOn starts hidden, so a fresh Title shows
		// only MuteOff.
		titleBase.MuteOn = Button("MuteOn", title, titleBase, "ToggleMute");
		titleBase.MuteOn.gameObject.AddComponent<tk2dSprite>().spriteNames = new[] { "mute_on" };
		titleBase.MuteOn.gameObject.SetActive(false);
		titleBase.MuteOff = Button("MuteOff", title, titleBase, "ToggleMute");
		titleBase.MuteOff.gameObject.AddComponent<tk2dSprite>().spriteNames = new[] { "mute_off" };
		// Only the GameObject is kept, so TitleBase can show or hide the White button.
		titleBase.WhiteModeBt = Button("White", title, titleBase, "ClickGoGameSceneWhite").gameObject;
		Button("Normal", title, titleBase, "ClickGoGameScene");
		Button("Easy", title, titleBase, "ClickGoGameSceneEasy");
		Button("Hard", title, titleBase, "ClickGoGameSceneHrd");
		Button("Ex", title, titleBase, "ClickGoGameSceneEx");
		Button("Ranking", title, titleBase, "ClickGoRankingScene");
		Button("WorldRanking", title, titleBase, "ClickGoWorldRankingScene");
		Button("Help", title, titleBase, "ClickGoHelpScene");
		Button("Achieve", title, titleBase, "ClickGoAchieveScene");
		Button("Share", title, titleBase, "ClickShare");
		Button("GameFeat", title, titleBase, "ClickGameFeat");
		Button("Player", title, titleBase, "ClickPlayer");
		Button("WorldRank", title, titleBase, "ClickWorldRank");
		Button("WebView", title, titleBase, "CreateWebView");
		// Back hangs from the panel root and Wipe from the ranking panel, so each button is active
		// only while its parent is.
		Button("Back", panels, titleBase, "ClickGoTitleScene");
		Button("Wipe", ranking, titleBase, "WipeScores");

		HighScores highScores = Obj("HighScores", ranking).AddComponent<HighScores>();
		// This fills the HighScore1 to HighScore5 fields, and the line below fills Date1 to Date5.
		// Each text object is named after its field and is a child of the HighScores object.
		Numbered(highScores, 5, i => "HighScore" + i, (i, name) => Text(name, highScores.gameObject));
		Numbered(highScores, 5, i => "Date" + i, (i, name) => Text(name, highScores.gameObject));

		Achivments achivments = Obj("Achivments", achieve).AddComponent<Achivments>();
		GameObject board = achivments.gameObject;
		achivments.High = Sprite("High", board);
		achivments.Grea = Sprite("Grea", board);
		achivments.Exce = Sprite("Exce", board);
		achivments.Number = Text("Number", board);
		achivments.AchivmentBack = Sprite("AchivmentBack", board);
		// This lays out a 5-by-4 grid, 10 units apart, with rows going down. For i = 7, x = (6 %
		// 5) * 10 = 10 and y = (6 / 5) * -10 = -10, which puts Achivment07 in the second column of
		// the second row.
		Numbered(achivments, 20, i => "Achivment" + i.ToString("00"), (i, name) => Sprite(name, board, (i - 1) % 5 * 10, (i - 1) / 5 * -10));
		for (int i = 1; i <= 20; i++) {
			// Each button BT01 to BT20 sends the message of its own name to the Achivments object.
			Button("BT" + i.ToString("00"), board, achivments, "BT" + i.ToString("00"));
		}
	}

	static GameObject Dialog(string name, Component target, string ok, string okMessage, string cancel, string cancelMessage) {
		// A null parent makes the dialog a root object, so its placement does not follow any
		// panel.
		GameObject dialog = Sprite(name, null).gameObject;
		Button(ok, dialog, target, okMessage);
		Button(cancel, dialog, target, cancelMessage);
		// The dialog is made inactive before the load wakes the scene, so its buttons are skipped
		// until it is shown.
		dialog.SetActive(false);
		return dialog;
	}

	//===================================================================
	// GameScene: the dropper hand (Hand2) holds a pen at PenSpawn and lets it fall through the
	// catch zone at Hand, past Stop, into the KillBox.
	//===================================================================
	static void Game() {
		SoundManager sound = Sound();
		Fade fade = MakeFade();

		BackGround2 background = Obj("BackGround2").AddComponent<BackGround2>();
		// The fields and sprites are named BackGround00, 01, 02, 10, up to 32. For i = 5, (5 - 1)
		// / 3 = 1 and (5 - 1) % 3 = 1, which gives BackGround11.
		Numbered(background, 12, i => "BackGround" + ((i - 1) / 3) + ((i - 1) % 3), (i, name) => Sprite(name, background.gameObject));

		Scores scores = Obj("Scores", null, -40, 40).AddComponent<Scores>();
		scores.Score = Text("ScoreText", scores.gameObject, "0");
		scores.Backgroud = background;

		StartGame startGame = Obj("StartGame").AddComponent<StartGame>();
		startGame.TouchToStart = Sprite("TouchToStart", null).gameObject;

		Hand hand = Obj("Hand").AddComponent<Hand>();
		hand.open00 = Sprite("open00", hand.gameObject);
		hand.open01 = Sprite("open01", hand.gameObject);
		hand.open10 = Sprite("open10", hand.gameObject);
		hand.open11 = Sprite("open11", hand.gameObject);
		hand.close0 = Sprite("close0", hand.gameObject);
		hand.close1 = Sprite("close1", hand.gameObject);
		hand.Backgroud = background;
		// This trigger is a 16-by-16 box at the hand's origin. It moves with the Hand object
		// because it is a child of it.
		Box("CatchZone", hand.gameObject, 0, 0, 16, 16);
		GameObject grabPoint = Obj("GrabPoint", hand.gameObject);
		// A box 40 wide and 2 high at y = -14. The Stop2 sprite below sits at the same spot and
		// starts hidden.
		GameObject stop = Box("Stop", null, 0, -14, 40, 2);
		stop.tag = Define.DEFINE_TAG_STOP;
		GameObject stop2 = Sprite("Stop2", null, 0, -14).gameObject;
		stop2.SetActive(false);
		// None of these trigger boxes has a Rigidbody. Host only reports overlaps where one side
		// has a Rigidbody, so they fire only against the pen.
		Box("KillBox", null, 0, -60, 200, 20).tag = Define.DEFINE_TAG_KILLBOX;

		Hand2 hand2 = Obj("Hand2", null, 0, 40).AddComponent<Hand2>();
		hand2.open = Sprite("open", hand2.gameObject);
		hand2.close = Sprite("close", hand2.gameObject);
		// PenSpawn is 6 units below the dropper hand, which sits at y = 40. Pens start here and
		// fall toward Stop and the KillBox.
		hand2.PenSpawn = Obj("PenSpawn", hand2.gameObject, 0, -6);
		hand2.startgame = startGame;
		hand2.scores = scores;
		hand2.sound_manager = sound;

		GameObject gameOverPos = Obj("Pos", null, 0, 20);
		// Game_Over reads this object through its Rigidbody. It has no collider, so it never takes
		// part in triggers.
		gameOverPos.AddComponent<Rigidbody>();
		Game_Over gameOver = Sprite("Game_Over", null).gameObject.AddComponent<Game_Over>();
		gameOver.hand = hand;
		gameOver.hand2 = hand2;
		gameOver.Pos = gameOverPos.rigidbody;
		gameOver.sound_manager = sound;
		// Game_Over starts hidden, like the New sprite of the results.
		gameOver.gameObject.SetActive(false);

		Result result = Sprite("Result", null).gameObject.AddComponent<Result>();
		result.scores = scores;
		result.sound_manager = sound;
		result.fade = fade;
		gameOver.result = result;
		ResultScores resultScores = Obj("ResultScores", result.gameObject).AddComponent<ResultScores>();
		resultScores.Score = Text("Score", result.gameObject);
		resultScores.Best = Text("Best", result.gameObject);
		resultScores.New = Sprite("New", result.gameObject);
		resultScores.New.gameObject.SetActive(false);
		resultScores.Embelem = Obj("Embelem", null, 0, 10);
		resultScores.hand = hand;
		resultScores.hand2 = hand2;
		resultScores.scores = scores;
		// This sets ResultScores' fields Achivment01 to Achivment20 to the prefab sprites emblem01
		// to emblem20. Prefab marks each one as a template that is not in the scene.
		Numbered(resultScores, 20, i => "Achivment" + i.ToString("00"), (i, name) => Host.Prefab(Sprite("emblem" + i.ToString("00"), null).gameObject));
		Button("ResultRetry", result.gameObject, result, "ClickRetryBt");
		Button("ResultStage", result.gameObject, result, "ClickStageBt");
		Button("ResultTitle", result.gameObject, result, "ClickTitleBt");
		Button("ResultRanking", result.gameObject, result, "ClickRankingBt");
		Button("Share", result.gameObject, result, "ClickShare");
		Button("ShareTwitter", result.gameObject, result, "ClickShareTwitter");
		Button("ShareFaceBook", result.gameObject, result, "ClickShareFaceBook");
		Button("ShareLine", result.gameObject, result, "ClickShareLine");

		GameObject showSpawn = Obj("ShowSpwn", null, -103, 20);
		// The pen template is a live scene object (its fields point into the scene), clear of every
		// box: its speed rises with the score and each pen that Hand2 drops starts from it.
		GameObject penTemplate = Sprite("Pen", null, 150, 40).gameObject;
		penTemplate.AddComponent<Rigidbody>();
		// The depth of 10 matches the trigger boxes, so at equal z the depth check passes: 0 < 20.
		penTemplate.AddComponent<BoxCollider>().size = new Vector3(2, 8, 10);
		Pen pen = penTemplate.AddComponent<Pen>();
		pen.hand = hand;
		pen.hand2 = hand2;
		pen.result = result;
		pen.scores = scores;
		pen.game_over = gameOver;
		pen.PenSpawn = hand2.PenSpawn;
		pen.GrabPoint = grabPoint;
		pen.ShowSpwn = showSpawn;
		pen.Stop_Box = stop;
		pen.Stop_Box2 = stop2;
		pen.sound_manager = sound;
		pen.Excellent = Effect("Excellent");
		pen.Great = Effect("Great");
		pen.Good = Effect("Good");
		// This is the starting fall speed that a cloned pen copies.
		pen.speed = 0.4f;
		// Host's clone copies a script's public fields. Pens made from this template keep these
		// links into the scene unless the clone remaps them.
		hand2.Clone = penTemplate;

		StartButton startButton = Obj("StartButton").AddComponent<StartButton>();
		startButton.startgame = startGame;
		// Host.Tap finds buttons by name, so these full-screen buttons need no size.
		startButton.ScreenTouch0 = Button("ScreenTouch0", null, startGame, "GameStart");
		// Tapping Screen sends Close to the catching hand.
		Button("Screen", null, hand, "Close");

		Pause pause = Sprite("Pause", null).gameObject.AddComponent<Pause>();
		pause.fade = fade;
		pause.sound_manager = sound;
		Button("PauseRetry", pause.gameObject, pause, "ClickRetryBt");
		Button("PauseTitle", pause.gameObject, pause, "ClickTitleBt");
		Button("PauseRestart", pause.gameObject, pause, "ClickRestartBt");
		Button("PauseRanking", pause.gameObject, pause, "ClickRankingBt");

		Pause_Bt pauseBt = Obj("Pause_Bt").AddComponent<Pause_Bt>();
		pauseBt.game_over = gameOver;
		pauseBt.pause = pause;
		pauseBt.result = result;
		pauseBt.startButton = startButton;
		// The pause button lives under Pause_Bt, so hiding that object hides the button.
		Button("PauseButton", pauseBt.gameObject, pauseBt, "ClickPause");

		TouchAndMouse touch = Obj("TouchAndMouse").AddComponent<TouchAndMouse>();
		touch.fade = fade;
		touch.pause = pause;
		touch.result = result;
		touch.camera = Obj("Camera").AddComponent<Camera>();
	}

	static GameObject Effect(string name) {
		// An effect is a template with a Hit script; it is not in the scene.
		GameObject effect = Host.Prefab(Sprite(name, null).gameObject);
		effect.AddComponent<Hit>();
		return effect;
	}

	static GameObject Box(string name, GameObject parent, float x, float y, float width, float height) {
		BoxCollider box = Obj(name, parent, x, y).AddComponent<BoxCollider>();
		// All boxes are 10 deep and are triggers. Host fires trigger messages only when at least
		// one of the two boxes is a trigger.
		box.size = new Vector3(width, height, 10);
		box.isTrigger = true;
		return box.gameObject;
	}

	//===================================================================
	// Shared pieces
	//===================================================================
	/// <summary>Six sound effects, in SoundManager's index order.</summary>
	static SoundManager Sound() {
		SoundManager sound = Obj("SoundManager").AddComponent<SoundManager>();
		// The clip at index 0 is good, at 1 great, and so on up to pen_dame at 5. Reordering this
		// list changes which sound each index plays.
		string[] clips = { "good", "great", "pen_botan", "pen_hakusyu", "pen_drop", "pen_dame" };
		sound.se_manager = new SeManager[clips.Length];
		for (int i = 0; i < clips.Length; i++) {
			// Each sound effect gets its own child object, so every SeManager has its own
			// AudioSource.
			GameObject se = Obj("SeManager_" + clips[i], sound.gameObject);
			se.AddComponent<AudioSource>();
			sound.se_manager[i] = se.AddComponent<SeManager>();
			sound.se_manager[i].audio_clip = new AudioClip(clips[i]);
		}
		return sound;
	}

	static Fade MakeFade() {
		GameObject go = Sprite("Fade", null).gameObject;
		Fade fade = go.AddComponent<Fade>();
		// The Renderer is added before the TextMesh, and the text starts empty.
		fade.per_text = Mesh("per_text", go, "");
		fade.load_effect = Sprite("load_effect", go).gameObject;
		return fade;
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0) {
		// x and y are local to the parent, or world coordinates when there is no parent.
		return Host.Make(name, parent, x, y);
	}

	/// <summary>A sprite whose only placeholder art is named after its object.</summary>
	static tk2dSprite Sprite(string name, GameObject parent, float x = 0, float y = 0) {
		tk2dSprite sprite = Obj(name, parent, x, y).AddComponent<tk2dSprite>();
		// Callers may replace this list afterwards, as PlayerSelect and MuteOn do.
		sprite.spriteNames = new[] { name };
		return sprite;
	}

	static tk2dTextMesh Text(string name, GameObject parent, string text = "") {
		tk2dTextMesh mesh = Obj(name, parent).AddComponent<tk2dTextMesh>();
		mesh.text = text;
		// Commit follows the text, as tk2d needs before a text mesh shows a change.
		mesh.Commit();
		return mesh;
	}

	static TextMesh Mesh(string name, GameObject parent, string text) {
		GameObject go = Obj(name, parent);
		go.AddComponent<Renderer>();
		TextMesh mesh = go.AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	static tk2dButton Button(string name, GameObject parent, Component target, string message) {
		tk2dButton button = Obj(name, parent).AddComponent<tk2dButton>();
		// Host.Tap delivers the message with SendMessage to this GameObject, so every script on
		// that object that has a method of that name runs, not only the target component.
		button.targetObject = target.gameObject;
		button.messageName = message;
		return button;
	}

	/// <summary>Sets the numbered fields (Name1, Name2, ...) of a component.</summary>
	static void Numbered(Component target, int count, Func<int, string> field, Func<int, string, object> make) {
		for (int i = 1; i <= count; i++) {
			// Each generated name must be a public instance field of the target's type, and the
			// made value must fit that field's type. GetField returns null for a missing name, and
			// this line then fails.
			target.GetType().GetField(field(i)).SetValue(target, make(i, field(i)));
		}
	}
}
