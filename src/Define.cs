/*
 * Holds the game's shared names and numbers in one place: strings for object tags, strings that
 * name stored settings and records, the game mode numbers, and a few static flags read by other
 * scripts. Only GAME_MODE, DEFINE_WHITE_MODE_FLG and DEFINE_DROID_MODE_FLG can change at run time,
 * and the rest are constants. The class derives from MonoBehaviour, but its members are static, so
 * other scripts use them without an instance.
 */
using UnityEngine;

/// <summary>
/// Define.
/// </summary>
public class Define : MonoBehaviour
{
    /// <summary>
    /// 0 means sound on and 1 means off, so an int left at its default of zero reads as on.
    /// </summary>
    public const int SOUND_ON = 0;
    public const int SOUND_OFF = 1;
    public const string DEFINE_SOUND_SETTINGS = "SoundSettings";
    public const string PUBLISHER_ID_ANDROID = "YOUR_PUBLISHER_ID_ANDROID";

    public const string DEFINE_START_TITLE = "StartTitle";

    public const string DEFINE_TAG_LINE = "Line";
    public const string DEFINE_TAG_GOAL = "Goal";
    public const string DEFINE_TAG_BLOCK = "Block";
    public const string DEFINE_TAG_STAR = "Star";
    public const string DEFINE_TAG_SPEED_UP = "SpeedUp";
    public const string DEFINE_TAG_BREAK_POINT = "BreakPoint";
    public const string DEFINE_TAG_NEEDLE = "Needle";
    public const string DEFINE_TAG_CANNON = "Cannon";
    public const string DEFINE_TAG_JUMP_BOX = "JumpBox";
    public const string DEFINE_TAG_CHALK = "Chalk";
    public const string DEFINE_TAG_MAGNET = "Magnet";
    public const string DEFINE_TAG_BIGSTAR = "BigStar";
    public const string DEFINE_TAG_BASE_SPUP = "BaseSpUp";
    public const string DEFINE_TAG_BASECAMERA_SPUP = "BaseCameraSpUp";
    public const string DEFINE_TAG_BASECAMERA_SPDOWN = "BaseCameraSpDown";
    public const string DEFINE_TAG_ALIEN = "SpaceAlien";
    public const string DEFINE_TAG_SCORE = "Score";
    public const string DEFINE_TAG_METEO = "Meteo";
    public const string DEFINE_TAG_PLAYER = "Player";
    public const string DEFINE_TAG_PLAYER_MAGNET_AREA = "PlayerMagnetArea";
    public const string DEFINE_TAG_SHUTTLE = "Shuttle";

    /// <summary>
    /// There are five ranking slots, and each has a score key and a date key with the same number,
    /// so adding a slot needs both.
    /// </summary>
    public const string DEFINE_RANKING_SCORE_1 = "RankingScore1";
    public const string DEFINE_RANKING_SCORE_2 = "RankingScore2";
    public const string DEFINE_RANKING_SCORE_3 = "RankingScore3";
    public const string DEFINE_RANKING_SCORE_4 = "RankingScore4";
    public const string DEFINE_RANKING_SCORE_5 = "RankingScore5";
    public const string DEFINE_RANKING_DATE_1 = "RankingDate1";
    public const string DEFINE_RANKING_DATE_2 = "RankingDate2";
    public const string DEFINE_RANKING_DATE_3 = "RankingDate3";
    public const string DEFINE_RANKING_DATE_4 = "RankingDate4";
    public const string DEFINE_RANKING_DATE_5 = "RankingDate5";

    public const string DEFINE_MAX_SPEED = "MaxSpeed";
    public const string DEFINE_PLAY_COUNT = "PlayCount";

    public const int DEFINE_SERVER_KIND = 224;

    public const string DEFINE_SAVE_NAME = "SaveName";
    public const string DEFINE_LONGEST_RECORD = "LongestRecord";

    /// <summary>
    /// This is a mutable static that every script shares. It starts at DEFINE_NORMAL_MODE (0), and
    /// the mode numbers below run from 0 to 4. It can use a constant declared further down because
    /// constants do not depend on declaration order.
    /// </summary>
    public static int GAME_MODE = DEFINE_NORMAL_MODE;

    /// <summary>
    /// Language.cs overwrites the system language with LANGUAGE_TEST before comparing, so its text
    /// always comes out Japanese; LanguageTex compares the real system language against it.
    /// </summary>
    public const bool LANGUAGE_TEST_FLG = true;
    public const string LANGUAGE_TEST = "Japanese";
    public const string DEFINE_FIRST_PLAY = "FirstPlay";
    public const string DEFINE_EX_PLAY = "ExPlay";

    /// <summary>
    /// The mode numbers are not in difficulty order: easy is 3, after hard (1) and ex (2).
    /// </summary>
    public const int DEFINE_NORMAL_MODE = 0;
    public const int DEFINE_HARD_MODE = 1;
    public const int DEFINE_EX_MODE = 2;
    public const int DEFINE_EASY_MODE = 3;
    public const int DEFINE_WHITE_MODE = 4;
    public const string DEFINE_WHITE_MODE_POP = "WhiteModePop";
	public const int DEFINE_WHITE_MODE_POP_SCORE = 10000;

    /// <summary>
    /// These flags are not constants, so they start false on every launch. WhiteModeTextColor reads
    /// DEFINE_WHITE_MODE_FLG only in Start, so the flag must be set before a scene with that script
    /// loads.
    /// </summary>
    public static bool DEFINE_WHITE_MODE_FLG = false;
    public static bool DEFINE_DROID_MODE_FLG = false;

    public const string DEFINE_AD_ID = "YOUR_AD_UNIT_ID";

    public const string DEFINE_DIRECT_ID = "YOUR_DIRECT_TAP_APPLICATION_ID";

    public const string DEFINE_TAG_CLOSS = "Heri_closs";
    public const string DEFINE_TAG_MEISAI = "Heri_meisai";
    public const string DEFINE_TAG_BLUE = "Jet_blue";
    public const string DEFINE_TAG_GLEY = "Jet_gley";
    public const string DEFINE_TAG_STELS = "Jet_stels";
    public const string DEFINE_TAG_KILLBOX = "KillBox";
    public const string DEFINE_TAG_BULLET = "Bullet";
    public const string DEFINE_TAG_STOP = "Stop";
}
