/*
 * Runs the title screen: it slides a GameScene container sideways between panels, starts game
 * modes, and bridges to the Android activity and plugin SDKs. Start caches the current activity,
 * which every activity.Call handler needs, sets up ads, registers NakamapUnity observers and
 * applies the saved mute state. Click handlers mostly just change SceneState, and FixedUpdate
 * moves GameScene toward FadePosition[SceneState] each step. PlayerPrefs keys StartTitle, Mute,
 * FirstPlay and ExPlay keep state across launches.
 */
using UnityEngine;

public class TitleBase : MonoBehaviour {

    public Fade fade;
    public iTweenTitle Title;
	public GameObject GameScene;
	public GameObject TitleScene;
    public GameObject RankingScene;

    public const int SCENE_TITLE = 0;
    public const int SCENE_RANKING = 1;
    public const int SCENE_WORLD_RANKING = 2;
    public const int SCENE_HELP = 3;
    public const int SCENE_ACHIEVE = 4;
    /// <summary>
    /// Indexes FadePosition, so it must stay one of the SCENE_ constants, 0 to 4.
    /// </summary>
    public int SceneState = SCENE_TITLE;
	private AndroidJavaClass unityPlayer;
	public AndroidJavaObject activity;
    public SoundManager sound_manager;
    public GameObject FirstDialog;
    public GameObject ExDialog;

    /// <summary>
    /// Working copy of GameScene's localPosition; FixedUpdate edits x and writes the whole vector
    /// back each step.
    /// </summary>
    private Vector3 GameScenePosition = Vector3.zero;

    /// <summary>
    /// Target x of GameScene per SceneState; entries 0 to 3 are 0, so only SCENE_ACHIEVE shifts the
    /// panel, to -71.5.
    /// </summary>
    public float[] FadePosition = { 0.0f, 0.0f, 0.0f, 0.0f, -71.5f };

	/// <summary>
	/// Set when Easy or White start loading a game; while true, FixedUpdate ignores the back key,
	/// and nothing here clears it.
	/// </summary>
	private bool load_flg = false;
	private bool back_flg = false;

    public GameObject WhiteModeBt;

    public tk2dSprite PlayerSelect;

    public tk2dButton MuteOn;
    public tk2dButton MuteOff;
    /// <summary>
    /// The Mute value that means sound on; Start sets it to 0.
    /// </summary>
    public int off = 0;

    public string LobiName;

    private string language;

	// Use this for initialization
	void Start () {
        if (Application.platform == RuntimePlatform.Android) {
            AndroidJNI.AttachCurrentThread();
        }
		TapjoyPlugin.EnableLogging (true);
		//ios8以上はRequestTapjoyConnectは呼ばなくていい
		if (Application.platform == RuntimePlatform.Android) {
			TapjoyPlugin.RequestTapjoyConnect ("YOUR_TAPJOY_APP_ID", "YOUR_TAPJOY_SECRET_KEY");
		}
		unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
        // Taking the editor placement as the starting point lets the first slide begin from where
        // the scene sits.
        GameScenePosition = GameScene.transform.localPosition;

        activity.Call("InitAccess");

        //ポーズからの復帰の場合
        if (PlayerPrefs.GetInt("StartTitle", 0) == 1) {
            SceneState = SCENE_RANKING;
            // Jumps straight to the target so no slide plays; FadePosition[1] is 0, so x becomes
            // 0.
            GameScenePosition.x = FadePosition[SceneState];
        }

        //曲再生フラグ
        off = 0;
        // The buttons follow the saved Mute, which is applied to AudioListener below.
        if (PlayerPrefs.GetInt("Mute", 0) != off) {
            MuteOff.gameObject.SetActive(false);
            MuteOn.gameObject.SetActive(true);
        }

        // ClickGoGameScene later undoes MakeVisible, SetFelloState and ShowAdBanner before
        // leaving.
        AdManager.instance.SetDirectTap(true, 50, 4, "'horizontal'", "'top'");
        AdManager.instance.MakeVisible(true);
        AdManager.instance.SetFelloState(true);
        AdManager.instance.ShowAdBanner (true);
        AdManager.instance.SetBannerPos(AdManager.Pos_X.CENTER, AdManager.Pos_Y.BOTTOM);

        LobiName = "ユーザー";
        NakamapUnity.NakamapSetClientId("YOUR_LOBI_CLIENT_ID");
        NakamapUnity.NakamapSetAccountBaseName(LobiName);
        Debug.Log("NakamapUnity.NakamapIsReady() : " + NakamapUnity.NakamapIsReady());
        Debug.Log("NakamapUnity.NakamapIsInstalled() : " + NakamapUnity.NakamapIsInstalled());

        // The callbacks are addressed by this GameObject's name and by method names as strings, so
        // renaming the object or methods changes where they arrive.
        if (NakamapUnity.NakamapIsReady() == true) {
            NakamapUnity.NakamapRegisterUnreadObserver(gameObject.name, "NakamapRegisterUnreadObserverCallback", false);
        }
        NakamapUnity.NakamapRegisterChatViewCloseObserver(gameObject.name, "NakamapRegisterChatViewCloseObserverCallback");
        NakamapUnity.NakamapRegisterJumpObserver(gameObject.name, "NakamapRegisterJumpObserverCallback");
        NakamapUnity.NakamapGetJumpObserverMessage();
        if (NakamapUnity.NakamapIsReady() != true) {
            NakamapUnity.NakamapSignupWithBaseName(gameObject.name, "NakamapSignupWithBaseNameCallback", "id_pencatch", LobiName);
        }


        // On first launch Mute is seeded as 0, sound on, so every later read finds a stored value.
        if (!PlayerPrefs.HasKey("Mute")) {
            PlayerPrefs.SetInt("Mute", 0);
        }
        if (PlayerPrefs.GetInt("Mute") == off) {
            AudioListener.pause = false;
        }
        else {
            AudioListener.pause = true;
        }

        // Holds the SystemLanguage enum name, such as "Japanese", which ClickShare compares.
        language = "" + Application.systemLanguage;
    }

	// Update is called once per frame
	void Update () {
		// Key-up is seen only in its own frame, which may run no fixed step or several, so it is
		// kept here for the next fixed step.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			back_flg = true;
		}
	}

	void FixedUpdate () {
		// At the title the back key clears StartTitle and hands off to the activity's
		// CallExchanger; on any other panel it slides back to the title.
		if (back_flg && load_flg == false) {
			back_flg = false;
			if (SceneState == SCENE_TITLE) {
				PlayerPrefs.SetInt ("StartTitle", 0);
				activity.Call ("CallExchanger");
			} else {
				SceneState = SCENE_TITLE;
				PlayerPrefs.SetInt ("StartTitle", 0);
			}
		}

        //横方向にフェードする
        if (GameScenePosition.x < FadePosition[SceneState] - 0.1f) {
            GameScenePosition.x += 71.5f / 10;
        }else if (GameScenePosition.x > FadePosition[SceneState] + 0.1f) {
            GameScenePosition.x -= 71.5f / 10;
        }

        GameScene.transform.localPosition = GameScenePosition;

        // Re-applied every fixed step, so a Mute written elsewhere takes effect; values other than
        // 0 or 1 leave the pause state as it is.
        if (PlayerPrefs.GetInt("Mute") == 0) {
            AudioListener.pause = false;
        }
        if (PlayerPrefs.GetInt("Mute") == 1) {
            AudioListener.pause = true;
        }
    }

    void ClickGoGameScene() {
		fade.StartFade ("GameScene");
		Define.GAME_MODE = Define.DEFINE_NORMAL_MODE;
        AdManager.instance.ShowAdBanner(false);
        AdManager.instance.SetFelloState(false);
        AdManager.instance.MakeVisible(false);
        sound_manager.PlayOneShot(SoundManager.pen_botan);
    }

    void ClickGoGameSceneEasy() {
        Define.GAME_MODE = Define.DEFINE_EASY_MODE;
        // On first play FirstDialog is shown instead of loading; both its buttons set FirstPlay to
        // 1, so the next tap loads the game.
        if (PlayerPrefs.GetInt("FirstPlay", 0) == 0) {
            FirstDialog.SetActive(true);
        } else {
            fade.StartFade("GameScene");
            InvisibleWebView();
            // Locks out the back key so it cannot act on the title while the fade to GameScene
            // runs.
            load_flg = true;
        }
    }
	void ClickGoGameSceneHrd(){
		fade.StartFade ("GameScene");
		Define.GAME_MODE = Define.DEFINE_HARD_MODE;
	}
    void ClickGoGameSceneEx() {
        // The first Ex play asks through ExDialog, as FirstDialog does for Easy and White.
        if (PlayerPrefs.GetInt("ExPlay", 0) == 0) {
            ExDialog.SetActive(true);
        } else {
            fade.StartFade("GameScene");
        }
        // Set in both branches, so ClickExOk later loads in Ex mode.
        Define.GAME_MODE = Define.DEFINE_EX_MODE;
    }
    void ClickGoGameSceneWhite() {
        Define.GAME_MODE = Define.DEFINE_WHITE_MODE;
        if (PlayerPrefs.GetInt("FirstPlay", 0) == 0) {
            FirstDialog.SetActive(true);
        } else {
            fade.StartFade("GameScene");
            InvisibleWebView();
            load_flg = true;
        }
    }

    void ClickGoTitleScene(){
        AdManager.instance.SetDirectTap(true, 50, 4, "'horizontal'", "'top'");
        AdManager.instance.MakeVisible(true);
        sound_manager.PlayOneShot(SoundManager.pen_botan);
        // Re-applies the ad layout from Start when returning to the title panel.
        SceneState = SCENE_TITLE; 
        PlayerPrefs.SetInt("StartTitle", 0);
	}

    void ClickGoAchieveScene() {
        sound_manager.PlayOneShot(SoundManager.pen_botan);
        SceneState = SCENE_ACHIEVE;
        PlayerPrefs.SetInt("StartTitle", 0);
	}

	void ClickGoHelpScene(){
        SceneState = SCENE_HELP;
        PlayerPrefs.SetInt("StartTitle", 0);
        // Records an analytics event through the activity's CallGoogleAnalyticsEvent.
        activity.Call("CallGoogleAnalyticsEvent", "アクティブ", "ボタン", "ヘルプ", "1");
	}

	void ClickGoRankingScene(){
        sound_manager.PlayOneShot(SoundManager.pen_botan);
        SceneState = SCENE_RANKING;
    }

    void ClickGoWorldRankingScene() {
        sound_manager.PlayOneShot(SoundManager.pen_botan);
        SceneState = SCENE_WORLD_RANKING;
    }

	void ClickShare(){
		// Japanese systems get the Japanese share text; every other language gets the English one.
		if (language == "Japanese") {
			activity.Call ("CallSocialIntent", "カジュアルアプリ「ペンキャッチ」ペンつかみがDotになって登場！ https://play.google.com/store/apps/details?id=com.example.pen_catch");
		} else {	
			activity.Call ("CallSocialIntent", "Casual game「Pen Catch」Has gone 16 bit!!! https://play.google.com/store/apps/details?id=com.example.pen_catch" );	
		}
	}

    /// <summary>
    /// Sends the player to the help panel rather than starting the game; GAME_MODE stays as the
    /// mode button set it.
    /// </summary>
    void ClickFirstOk() {
        SceneState = SCENE_HELP;
        PlayerPrefs.SetInt("StartTitle", 0);
        FirstDialog.SetActive(false);
        PlayerPrefs.SetInt("FirstPlay", 1);
    }

    void ClickFirstCancel() {
        FirstDialog.SetActive(false);
        PlayerPrefs.SetInt("FirstPlay", 1);
    }

    /// <summary>
    /// Starts the load that ClickGoGameSceneEx held back; unlike Easy and White it leaves load_flg
    /// unset.
    /// </summary>
    void ClickExOk() {
        fade.StartFade("GameScene");
        InvisibleWebView();
        PlayerPrefs.SetInt("StartTitle", 0);
        ExDialog.SetActive(false);
        PlayerPrefs.SetInt("ExPlay", 1);
    }

    void ClickExCancel() {
        ExDialog.SetActive(false);
        PlayerPrefs.SetInt("ExPlay", 1);
    }

    void ClickGameFeat() {
        // Fetches the current activity afresh into locals; the local unityPlayer hides the field.
        AndroidJavaClass gameFeat = new AndroidJavaClass("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        gameFeat.CallStatic("show", jo);
    }

    void ClickPlayer() {
        // Flips the global droid flag and shows the first dash frame of the matching sprite.
        if (Define.DEFINE_DROID_MODE_FLG == true) {
            Define.DEFINE_DROID_MODE_FLG = false;
            PlayerSelect.spriteId = PlayerSelect.GetSpriteIdByName("player_dash1");
        } else {
            Define.DEFINE_DROID_MODE_FLG = true;
            PlayerSelect.spriteId = PlayerSelect.GetSpriteIdByName("droid_dash1");
        }
    }

    void CreateWebView() {
        // Only when a network is reachable; the activity is re-fetched and passed as the first
        // argument to its own showWebView.
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            Resources.UnloadUnusedAssets();
            unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            activity.Call("showWebView", activity, "http://ads.example/add/", 0.845f, 0.00f, 0.2f, 0.2f);
            activity.Call("webViewVisible", activity, true);
        }
    }

    void ToggleMute() {
        // Uses AudioListener.pause as the current state and stores Mute, which FixedUpdate
        // re-applies; the click sound plays only after unpausing, since a paused listener gives no
        // sound.
        if (AudioListener.pause == true) {
            AudioListener.pause = false;
            PlayerPrefs.SetInt("Mute", off);
            sound_manager.PlayOneShot(SoundManager.pen_botan);
            MuteOff.gameObject.SetActive(true);
            MuteOff.gameObject.transform.localScale = new Vector3(1.4f, 1.4f, 1);
            MuteOn.gameObject.SetActive(false);
        }
        else {
            AudioListener.pause = true;
            PlayerPrefs.SetInt("Mute", 1);
            MuteOff.gameObject.SetActive(false);
            MuteOn.gameObject.transform.localScale = new Vector3(1.4f, 1.4f, 1);
            MuteOn.gameObject.SetActive(true);
        }
    }

    void WipeScores() {
        // Removes every PlayerPrefs key, Mute, FirstPlay, ExPlay and StartTitle included, so the
        // first-play dialogs return and Start reseeds Mute.
        PlayerPrefs.DeleteAll();
    }

    void ClickWorldRank() {
        NakamapUnity.NakamapOpenRankingEntries("pen_catch");
    }

    void VisibleWebView() {
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            // Shows the web view only when reachable, while InvisibleWebView hides it
            // unconditionally.
            activity.Call("webViewVisible", activity, true);
        }
    }
    void InvisibleWebView() {
        activity.Call("webViewVisible", activity, false);
    }
}
