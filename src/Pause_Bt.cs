/*
 * Toggles pause through Pause.StartPause, but only while neither the result screen nor the
 * game-over screen is active.
 */
using UnityEngine;

public class Pause_Bt : MonoBehaviour
{
	public Game_Over game_over;
	public Pause pause;
	public Result result;
	public StartButton startButton;

	void Start () {
	}

	void Update () {
		if (pause.PauseFlg) {
			return;
		}
	}

	private void ClickPause(){
		if(!result.gameObject.activeSelf && !game_over.gameObject.activeSelf) {
		if (pause.PauseFlg)
			pause.StartPause (false);
		else
			pause.StartPause (true);
		}
	}
}
