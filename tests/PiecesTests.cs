/*
 * Exercises single components on bare objects: each test builds GameObjects with Make, fills in
 * the fields a component reads, runs the engine with Host.Frame and asserts on transforms, sprite
 * ids, colours, text or private fields. Input arrives through Host.Mouse and SendMessage. Global
 * switches are set directly: Define mode flags, CultureInfo.CurrentUICulture and
 * TouchAndMouse.flg_space. MakeText, MakeScroll and Drag build the shared fixtures, and the base
 * class resets the engine before each test and restores the culture after it.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>Components that the maker's other games use: jobs 20 to 22.</summary>
public class PiecesTests : GameTest {

	/// <summary>
	/// The Renderer is added before the TextMesh so that text.renderer has a material whose colour
	/// the white-mode test sets and reads.
	/// </summary>
	static TextMesh MakeText(string name) {
		GameObject go = Make(name);
		go.AddComponent<Renderer>();
		return go.AddComponent<TextMesh>();
	}

	[Fact]
	public void LanguageShowsTheJapaneseTextAndLanguageTexPicksBySystemLanguage() {
		TextMesh text = MakeText("Text");
		Language language = text.gameObject.AddComponent<Language>();
		language.Japanese = "スタート";
		language.English = "Start";
		// Names are ordered so spriteId 0 is the Japanese logo and 1 the English one, so the id
		// shows which name LanguageTex picked.
		tk2dSprite sprite = Make("Logo").AddComponent<tk2dSprite>();
		sprite.spriteNames = new[] { "logo_ja", "logo_en" };
		LanguageTex tex = sprite.gameObject.AddComponent<LanguageTex>();
		tex.Japanese = "logo_ja";
		tex.English = "logo_en";
		Host.Frame();
		// Under the starting culture, Language still shows the Japanese string while LanguageTex
		// picked the English logo (id 1).
		Assert.Equal("スタート", text.text);
		Assert.Equal(1, sprite.spriteId);

		// The culture is switched before Logo2 is made, and Dispose in the base class restores it
		// afterwards.
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		Make("Logo2").AddComponent<tk2dSprite>().spriteNames = sprite.spriteNames;
		Host.Find("Logo2").AddComponent<LanguageTex>().Japanese = "logo_ja";
		// Starting Logo2 at id 1 means that reaching 0 proves LanguageTex chose logo_ja rather
		// than the sprite keeping a default.
		Host.Find("Logo2").GetComponent<tk2dSprite>().spriteId = 1;
		Host.Frame();
		Assert.Equal(0, Host.Find("Logo2").GetComponent<tk2dSprite>().spriteId);
	}

	[Fact]
	public void WhiteModeColoursTextAndSwapsSpritesByName() {
		// White mode is turned on before the components are added, since the assertions follow
		// their first frame.
		Define.DEFINE_WHITE_MODE_FLG = true;
		Define.GAME_MODE = Define.DEFINE_WHITE_MODE;
		TextMesh text = MakeText("Label");
		text.gameObject.AddComponent<WhiteModeTextColor>();
		tk2dSprite slope = Make("Slope").AddComponent<tk2dSprite>();
		slope.spriteNames = new[] { "slope", "slope_white" };
		slope.gameObject.AddComponent<WhiteMode>().sprite = slope;
		tk2dSprite other = Make("Tree").AddComponent<tk2dSprite>();
		other.spriteNames = slope.spriteNames;
		other.gameObject.AddComponent<WhiteMode>().sprite = other;
		Host.Frame();
		// Slope and Tree share the same sprite names and differ only by object name, so that name
		// decides why one swaps to slope_white and the other does not. The label's red channel
		// drops to 0.
		Assert.Equal(0, text.renderer.material.color.r);
		Assert.Equal(1, slope.spriteId);
		Assert.Equal(0, other.spriteId);

		// With white mode off again, a label that starts black gets red 1 after one frame.
		Define.DEFINE_WHITE_MODE_FLG = false;
		Define.GAME_MODE = Define.DEFINE_NORMAL_MODE;
		TextMesh plain = MakeText("Plain");
		plain.renderer.material.color = Color.black;
		plain.gameObject.AddComponent<WhiteModeTextColor>();
		Host.Frame();
		Assert.Equal(1, plain.renderer.material.color.r);
	}

	[Fact]
	public void FrameRateShowsTheFramesPerSecondEveryHalfSecond() {
		GameObject go = Make("Fps");
		go.AddComponent<tk2dTextMesh>();
		TextMeshObject text = go.AddComponent<TextMeshObject>();
		go.AddComponent<FrameRate>();
		// No text after 25 frames and text on the 26th, with a reading near 50, fit a half-second
		// window of 25 frames.
		Host.Frame(25);
		Assert.Equal("", Shown("Fps"));
		Host.Frame();
		Assert.StartsWith("FPS:", Shown("Fps"));
		// Skips the four-character FPS: prefix and parses with the invariant culture, so the
		// decimal point is read the same whatever culture is current.
		Assert.InRange(Double.Parse(text.text.Substring(4), CultureInfo.InvariantCulture), 48, 52);
	}

	/// <summary>
	/// The inner scroll moves Content, is hit through Plane and locks the Root scroll given as
	/// rootObject. endPositionY 100 is the upper bound the inertia test stays under. One frame runs
	/// before any input.
	/// </summary>
	static VerticalScroll MakeScroll(out VerticalScroll outer) {
		outer = Make("Root").AddComponent<VerticalScroll>();
		outer.scroll = Make("Outer");
		VerticalScroll scroll = Make("Scroll").AddComponent<VerticalScroll>();
		scroll.scroll = Make("Content");
		scroll.hitPlane = Make("Plane");
		scroll.rootObject = outer.gameObject;
		scroll.endPositionY = 100;
		Host.Frame();
		return scroll;
	}

	/// <summary>Presses at y (from the top), drags by dy pixels upward over frames, and releases.</summary>
	static void Drag(float y, params float[] moves) {
		// Host.Mouse takes x, y, then pressed, held and released flags. The sequence is one press,
		// one held move per entry, then a release where the pointer ended. A negative dy moves the
		// pointer down the screen.
		Host.Mouse(500, y, true, true, false);
		foreach (float dy in moves) {
			y -= dy;
			Host.Mouse(500, y, false, true, false);
		}
		Host.Mouse(500, y, false, false, true);
	}

	[Fact]
	public void ADragScrollsWithInertiaAndLocksTheRootUntilItRests() {
		VerticalScroll scroll = MakeScroll(out VerticalScroll outer);
		Transform content = scroll.scroll.transform;
		// Moving the pointer 35 pixels up moves the content 5 units, which is 7 pixels per unit.
		// The root is not locked after 35 pixels but is locked after 70 (10 units).
		Host.Mouse(500, 400, true, true, false);
		Host.Mouse(500, 365, false, true, false);
		Assert.Equal(5, content.position.y, 3);
		Assert.False(outer.disable);
		Host.Mouse(500, 330, false, true, false);
		Assert.Equal(10, content.position.y, 3);
		Assert.True(outer.disable);
		// The release happens where the last move ended. Inertia then carries the content past 40
		// within 10 frames with the root still locked. After 200 more frames it rests at or below
		// endPositionY 100 and the lock is cleared.
		Host.Mouse(500, 330, false, false, true);
		Host.Frame(10);
		Assert.True(content.position.y > 40);
		Assert.True(outer.disable);
		Host.Frame(200);
		Assert.InRange(content.position.y, 40, 100.5f);
		Assert.False(outer.disable);
	}

	[Fact]
	public void TheScrollSpringsBackPastItsLimits() {
		VerticalScroll scroll = MakeScroll(out VerticalScroll outer);
		Transform content = scroll.scroll.transform;
		// Two 35-pixel moves down push the content below -10, past the lower limit. 100 frames
		// later it has sprung back to near 0.
		Drag(300, -35, -35);
		Assert.True(content.position.y < -10);
		Host.Frame(100);
		Assert.InRange(content.position.y, -3.5f, 0.5f);

		// With scroll_on false, a 70-pixel upward drag still leaves the content near 0 after 100
		// frames.
		scroll.scroll_on = false;
		Drag(300, 70);
		Host.Frame(100);
		Assert.InRange(content.position.y, -3.5f, 0.5f);
	}

	[Fact]
	public void EffectsPulseGrowAndMove() {
		Efect efect = Make("Efect").AddComponent<Efect>();
		Title_Sprite title = Make("Title").AddComponent<Title_Sprite>();
		Pusher pusher = Make("Pusher").AddComponent<Pusher>();
		Host.Frame(50);
		// After 50 frames Efect is at 1.75 and is still growing at frame 110. Title_Sprite is at
		// three quarters of its final 1.5 (1.125) and reaches 1.5 by frame 210. Pusher has moved
		// to x = -25.
		Assert.Equal(1.75f, efect.transform.localScale.x, 3);
		Assert.Equal(0.75f * 1.5f, title.transform.localScale.x, 3);
		Assert.Equal(-25, pusher.transform.position.x, 3);
		Host.Frame(60);
		Assert.True(efect.transform.localScale.x > 1.75f);
		Host.Frame(100);
		Assert.Equal(1.5f, title.transform.localScale.x, 3);
	}

	[Fact]
	public void TankPatrolsInExModeAndStopsAtGameOver() {
		Game_Over over = Make("Over").AddComponent<Game_Over>();
		over.gameObject.SetActive(false);
		Define.GAME_MODE = Define.DEFINE_EX_MODE;
		Tankmove tank = Make("Tank").AddComponent<Tankmove>();
		tank.game_over = over;
		tank.transform.position = new Vector3(-60, 0, 0);
		// min starts at 0 and max at -100, so the first sampled x, starting near -60, replaces
		// both.
		float min = 0, max = -100;
		for (int i = 0; i < 400; i++) {
			Host.Frame();
			min = Math.Min(min, tank.transform.position.x);
			max = Math.Max(max, tank.transform.position.x);
		}
		// In EX mode the tank patrols between about -87 and -54.4. Once over.Over is set, its x
		// stays fixed even though the Game_Over object is inactive.
		Assert.InRange(min, -87.2f, -86.8f);
		Assert.InRange(max, -54.5f, -54.3f);
		over.Over = true;
		float x = tank.transform.position.x;
		Host.Frame(5);
		Assert.Equal(x, tank.transform.position.x);

		// In normal mode a new tank stays at x = 0.
		Define.GAME_MODE = Define.DEFINE_NORMAL_MODE;
		Tankmove still = Make("Still").AddComponent<Tankmove>();
		still.game_over = over;
		Host.Frame(5);
		Assert.Equal(0, still.transform.position.x);
	}

	[Fact]
	public void GuardBlockGrowsThenFadesAfterPopFalse() {
		GuardBlock block = Make("Block").AddComponent<GuardBlock>();
		block.sprite1 = Make("1").AddComponent<tk2dSprite>();
		block.sprite2 = Make("2").AddComponent<tk2dSprite>();
		block.sprite3 = Make("3").AddComponent<tk2dSprite>();
		block.sprite4 = Make("4").AddComponent<tk2dSprite>();
		Host.Frame();
		// The block hides itself on its first frame, and Pop(true) does not show it while
		// TouchAndMouse.flg_space is false.
		Assert.False(block.gameObject.activeSelf);
		block.Pop(true);
		Assert.False(block.gameObject.activeSelf);

		TouchAndMouse.flg_space = true;
		block.Pop(true);
		Host.Frame(20);
		// After 20 frames sprite1 has grown to 81 and sprite4 to 51, with alpha 1.
		Assert.Equal(81, block.sprite1.transform.localScale.x);
		Assert.Equal(51, block.sprite4.transform.localScale.x);
		Assert.Equal(1, block.sprite1.color.a);
		// Pop(false) starts a fade: alpha is 0.6 after 10 frames, and a steady 0.04 per frame
		// would reach 0 at 25. By frame 26 the block is hidden and sprite1's scale is back at 1.
		block.Pop(false);
		Host.Frame(10);
		Assert.Equal(0.6f, block.sprite2.color.a, 3);
		Host.Frame(16);
		Assert.False(block.gameObject.activeSelf);
		Assert.Equal(1, block.sprite1.transform.localScale.x);
		// flg_space is static, so it is set back for later tests.
		TouchAndMouse.flg_space = false;
	}

	[Fact]
	public void LineGaugeAddsPointsShowsTheCostAndClamps() {
		LineGauge gauge = Make("Gauge").AddComponent<LineGauge>();
		gauge.gauge = Make("Main").AddComponent<tk2dSprite>();
		gauge.gauge_sub = Make("Sub").AddComponent<tk2dSprite>();
		// Point starts at 1, so PlusPoint(-0.2) returns 0 and leaves the main bar 0.8 wide. With
		// cost 0.3 the sub bar is 0.8 - 0.3 = 0.5.
		Assert.Equal(0, gauge.PlusPoint(-0.2f));
		gauge.SetCostPoint(0.3f);
		Host.Frame();
		Assert.Equal(0.8f, gauge.gauge.transform.localScale.x, 4);
		Assert.Equal(0.5f, gauge.gauge_sub.transform.localScale.x, 4);
		// CheckPoint returns 0.8 - 1 = -0.2 and leaves Point at 0.8, as CheckGauge's 0.8 - 0.5 =
		// 0.3 shows.
		Assert.Equal(-0.2f, gauge.CheckPoint(1), 4);
		Assert.Equal(0.3f, gauge.CheckGauge(0.5f), 4);
		// Going over 1 clamps Point to 1 and returns 0. Going under 0 returns the shortfall, 1 -
		// 1.5 = -0.5, and sets both Point and PointSub to 0.
		Assert.Equal(0, gauge.PlusPoint(5));
		Assert.Equal(1, gauge.Point);
		Assert.Equal(-0.5f, gauge.PlusPoint(-1.5f), 4);
		Assert.Equal(0, gauge.Point);
		Assert.Equal(0, gauge.PointSub);
	}

	[Theory]
	[InlineData(Define.DEFINE_NORMAL_MODE, true)]
	[InlineData(Define.DEFINE_HARD_MODE, true)]
	[InlineData(Define.DEFINE_EX_MODE, false)]
	[InlineData(Define.DEFINE_EASY_MODE, false)]
	public void LongestFlagStandsAtTheRecordByMode(int mode, bool shown) {
		// Normal and hard show the flag and move it to x = -100, keeping y. EX and easy hide it
		// and leave x at 5.
		Define.GAME_MODE = mode;
		GameObject flag = Make("Flag");
		flag.transform.position = new Vector3(5, 7, 0);
		flag.AddComponent<LongestFlag>();
		Host.Frame();
		Assert.Equal(shown, flag.activeSelf);
		Assert.Equal(shown ? -100 : 5, flag.transform.position.x);
		Assert.Equal(7, flag.transform.position.y);
	}

	[Fact]
	public void ScoreCountsRollUpWithTheLanguagesSuffix() {
		Score score = Make("Score").AddComponent<Score>();
		score.star_mesh = MakeText("Stars");
		score.bigstar_mesh = MakeText("BigStars");
		Host.Frame();
		// Adds two stars, one big star and one Score. Other changes none of the fields checked
		// here.
		score.AddScore("Star");
		score.AddScore("Star");
		score.AddScore("BigStar");
		score.AddScore("Score");
		score.AddScore("Other");
		// Shown counts roll up one step per frame toward the totals: "1pt", then "2pt".
		Host.Frame();
		Assert.Equal("1pt", score.star_mesh.text);
		Host.Frame();
		Assert.Equal("2pt", score.star_mesh.text);
		Assert.Equal("1pt", score.bigstar_mesh.text);
		Assert.Equal(1, score.score);
		// Resetting star drops the text straight to "0pt" on the next frame.
		score.star = 0;
		Host.Frame();
		Assert.Equal("0pt", score.star_mesh.text);

		// Under ja-JP a new Score uses the 個 suffix instead of pt.
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		Score japanese = Make("Score2").AddComponent<Score>();
		japanese.star_mesh = MakeText("Stars2");
		japanese.bigstar_mesh = MakeText("BigStars2");
		Host.Frame();
		Assert.Equal("0個", japanese.star_mesh.text);
	}

	[Fact]
	public void UiButtonsStayPushedUntilAnyRelease() {
		UI ui = Make("UI").AddComponent<UI>();
		Host.Frame();
		// Both buttons stay at state 1 while the pointer is held anywhere, and a release far from
		// them resets both to 0.
		ui.SendMessage("ClickLeft");
		ui.SendMessage("ClickRight");
		Host.Mouse(10, 10, false, true, false);
		Assert.Equal(1, Field<int>(ui, "StateLeftBt"));
		Assert.Equal(1, Field<int>(ui, "StateRightBt"));
		Host.Mouse(900, 600, false, false, true);
		Assert.Equal(0, Field<int>(ui, "StateLeftBt"));
		Assert.Equal(0, Field<int>(ui, "StateRightBt"));
	}
}
