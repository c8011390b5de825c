/*
 * Shows frames per second on a TextMeshObject. Frames are counted each Update. Once at least half
 * a second of real time has passed, the count divided by the elapsed time is written out and the
 * counter restarts.
 */
using UnityEngine;

public class FrameRate : MonoBehaviour
{
    //===================================================================
    // Definition
    //===================================================================
    private const float UPDATE_INTERVAL = 0.5f;

    //===================================================================
    // Private Accessor
    //===================================================================
    private TextMeshObject text;

    private int   frameCount;
    private float fps;
    private float oldTime;

    //===================================================================
    // Game Event Function
    //===================================================================
    private void Start()
    {
        text = this.GetComponent<TextMeshObject>();
        frameCount = 0;

        fps = 0f;
        // realtimeSinceStartup ignores Time.timeScale, so the reading stays true while the game is
        // paused or slowed.
        oldTime = Time.realtimeSinceStartup;
    }
    
    private void Update()
    {
        // 現在と前回の時間差からデルタタイムを減算して秒間フレームに変換する
        float deltaTime = Time.realtimeSinceStartup - oldTime;

        // For example, 31 frames over 0.52 s gives 59.62, shown as FPS:59.62.
        if (UPDATE_INTERVAL <= deltaTime)
        {
            fps = frameCount / deltaTime;

            text.text = "FPS:" + fps.ToString("F2");

            // 計算終了後の時間を保存する
            oldTime = Time.realtimeSinceStartup;
            frameCount = 0;
        }

        // Counting after the check means the frame that resets is counted toward the next
        // interval.
        ++frameCount;
    }
}
