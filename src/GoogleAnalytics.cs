/*
 * Holds Japanese category, action and label strings for analytics events as constants; the class
 * adds no behaviour to the MonoBehaviour it derives from.
 */
using UnityEngine;

/// <summary>
/// Google analytics.
/// </summary>
public class GoogleAnalytics : MonoBehaviour
{
    public const string CATEGORY_APP   = "アプリ";
    public const string CATEGORY_EVENT = "アクティブ";

    public const string ACTION_BEHAVIOR = "動作";
    /// <summary>
    /// These names are spelled ACITON, so callers must use them exactly as written.
    /// </summary>
    public const string ACITON_BUTTON   = "ボタン";
    public const string ACITON_SCORE    = "スコア";

    public const string LABEL_START_UP = "起動";
    public const string LABEL_RETRY_PAUSE = "リトライ（ポーズ）";
    public const string LABEL_RETRY_GAMEOVER = "リトライ（ゲームオーバー）";
    public const string LABEL_WORLD_RANKING = "ワールドランキング";
    public const string LABEL_HELP = "ヘルプ";
    public const string LABEL_MAIN_GAME = "メインゲーム";
}
