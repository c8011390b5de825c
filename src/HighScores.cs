/*
 * Shows five saved high scores and their dates from PlayerPrefs. Start seeds defaults for missing
 * keys and fills the text meshes. FixedUpdate re-reads all ten values on every physics step and
 * commits them, so a value another script saves under these keys appears without reloading the
 * scene.
 */
using UnityEngine;

public class HighScores : MonoBehaviour {
	public tk2dTextMesh HighScore1;
	public tk2dTextMesh HighScore2;
	public tk2dTextMesh HighScore3;
	public tk2dTextMesh HighScore4;
	public tk2dTextMesh HighScore5;
	public tk2dTextMesh Date1;
	public tk2dTextMesh Date2;
	public tk2dTextMesh Date3;
	public tk2dTextMesh Date4;
	public tk2dTextMesh Date5;

	void Start () {
		// Only HighScore1 is tested, so all five scores and dates are seeded together, as 0 and a
		// zeroed date string. A save that has HighScore1 but lacks another of these keys is left
		// as it is.
		if(!PlayerPrefs.HasKey("HighScore1")){
			
			PlayerPrefs.SetInt("HighScore1",0);
			PlayerPrefs.SetInt("HighScore2",0);
			PlayerPrefs.SetInt("HighScore3",0);
			PlayerPrefs.SetInt("HighScore4",0);
			PlayerPrefs.SetInt("HighScore5",0);
			PlayerPrefs.SetString("Date1","0000/00/00");
			PlayerPrefs.SetString("Date2","0000/00/00");
			PlayerPrefs.SetString("Date3","0000/00/00");
			PlayerPrefs.SetString("Date4","0000/00/00");
			PlayerPrefs.SetString("Date5","0000/00/00");
		}
		// The Grea and Exce counters are seeded separately, each only when its own key is absent.
		if(!PlayerPrefs.HasKey("Grea")){
		
			PlayerPrefs.SetInt("Grea",0);
		}
		if(!PlayerPrefs.HasKey("Exce")){
		
			PlayerPrefs.SetInt("Exce",0);
		}




		HighScore1.text = PlayerPrefs.GetInt("HighScore1").ToString();
		HighScore2.text = PlayerPrefs.GetInt("HighScore2").ToString();
		HighScore3.text = PlayerPrefs.GetInt("HighScore3").ToString();
		HighScore4.text = PlayerPrefs.GetInt("HighScore4").ToString();
		HighScore5.text = PlayerPrefs.GetInt("HighScore5").ToString();
		Date1.text = PlayerPrefs.GetString("Date1");
		Date2.text = PlayerPrefs.GetString("Date2");
		Date3.text = PlayerPrefs.GetString("Date3");
		Date4.text = PlayerPrefs.GetString("Date4");
		Date5.text = PlayerPrefs.GetString("Date5");
	}
	
	void FixedUpdate () {
	
		HighScore1.text = PlayerPrefs.GetInt("HighScore1").ToString();
		HighScore2.text = PlayerPrefs.GetInt("HighScore2").ToString();
		HighScore3.text = PlayerPrefs.GetInt("HighScore3").ToString();
		HighScore4.text = PlayerPrefs.GetInt("HighScore4").ToString();
		HighScore5.text = PlayerPrefs.GetInt("HighScore5").ToString();
		Date1.text = PlayerPrefs.GetString("Date1");
		Date2.text = PlayerPrefs.GetString("Date2");
		Date3.text = PlayerPrefs.GetString("Date3");
		Date4.text = PlayerPrefs.GetString("Date4");
		Date5.text = PlayerPrefs.GetString("Date5");

		// Setting text on a tk2dTextMesh does not redraw it; Commit applies the new text to the
		// mesh.
		HighScore1.Commit();
		HighScore2.Commit();
		HighScore3.Commit();
		HighScore4.Commit();
		HighScore5.Commit();
		Date1.Commit();
		Date2.Commit();
		Date3.Commit();
		Date4.Commit();
		Date5.Commit();
	}
}
