/*
 * At scene start, shows the finished run's score and the stored best, raises the stored Grea and
 * Exce maxima when this run beat them, and inserts the score into a five-slot high-score table
 * kept in PlayerPrefs. It then spawns badge objects around the Embelem position: one chosen by
 * score band, one by the Grea count and one by the Exce count. Finally it pauses both hands and
 * submits any nonzero score to the Nakamap ranking. All figures come from the shared Scores
 * component.
 */
using UnityEngine;
using System;

public class ResultScores : MonoBehaviour {
	
	public tk2dTextMesh Score;					// スコア
	public tk2dTextMesh Best;

	/// <summary>
	/// Both hands are only paused here once results are shown; scores supplies score, Grea and
	/// Exce.
	/// </summary>
	public Hand2 hand2;
	public Hand hand;
	public Scores scores;

	/// <summary>
	/// Anchor position for every spawned badge; the Grea and Exce badges sit 7 units to its left
	/// and right.
	/// </summary>
	public GameObject Embelem;

	
	/// <summary>
	/// Activated only when this run takes the top slot of the high-score table.
	/// </summary>
	public tk2dSprite New;

	/// <summary>
	/// Achivment01 to 12 are score-band badges, 13 to 16 Grea-count badges, 17 to 20 Exce-count
	/// badges.
	/// </summary>
	public GameObject Achivment01;
	public GameObject Achivment02;
	public GameObject Achivment03;
	public GameObject Achivment04;
	public GameObject Achivment05;
	public GameObject Achivment06;
	public GameObject Achivment07;
	public GameObject Achivment08;
	public GameObject Achivment09;
	public GameObject Achivment10;
	public GameObject Achivment11;
	public GameObject Achivment12;
	public GameObject Achivment13;
	public GameObject Achivment14;
	public GameObject Achivment15;
	public GameObject Achivment16;
	public GameObject Achivment17;
	public GameObject Achivment18;
	public GameObject Achivment19;
	public GameObject Achivment20;
	
	// Use this for initialization
	void Start () {
		
		Score.text = scores.score.ToString();
		// Read before UpdateHighScores runs, so this shows the top score as stored before this run
		// is inserted.
		Best.text = PlayerPrefs.GetInt("HighScore1").ToString();
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so on first play any positive Grea is
		// stored.
		if ( scores.Grea > PlayerPrefs.GetInt("Grea") ) {
			PlayerPrefs.SetInt("Grea", scores.Grea);		
		}		
		if ( scores.Exce > PlayerPrefs.GetInt("Exce") ) {
			PlayerPrefs.SetInt("Exce", scores.Exce);		
		}		
		
		
		Score.Commit();
		Best.Commit();
		
		UpdateHighScores();
		
		// Bands are half-open and checked in rising order, so at most one badge spawns; below 5
		// none does. Example: a score of 37 fails the bands below 20, matches 20 to 39 and spawns
		// Achivment04.
		if ( scores.score >= 5 && scores.score < 10 ){
			Instantiate(Achivment01, Embelem.transform.position, transform.rotation);
		}else if ( scores.score >= 10 && scores.score < 15 ){
			Instantiate(Achivment02, Embelem.transform.position, transform.rotation);			
		}else if ( scores.score >= 15 && scores.score < 20 ){
			Instantiate(Achivment03, Embelem.transform.position, transform.rotation);			
		}else if ( scores.score >= 20 && scores.score < 40 ){
			Instantiate(Achivment04, Embelem.transform.position, transform.rotation);						
		}else if ( scores.score >= 40 && scores.score < 60 ){
			Instantiate(Achivment05, Embelem.transform.position, transform.rotation);						
		}else if ( scores.score >= 60 && scores.score < 80 ){
			Instantiate(Achivment06, Embelem.transform.position, transform.rotation);						
		}else if ( scores.score >= 80 && scores.score < 100 ){
			Instantiate(Achivment07, Embelem.transform.position, transform.rotation);						
		}else if ( scores.score >= 100 && scores.score < 125 ){
			Instantiate(Achivment08, Embelem.transform.position, transform.rotation);						
		}else if ( scores.score >= 125 && scores.score < 150 ){
			Instantiate(Achivment09, Embelem.transform.position, transform.rotation);						
		}else if ( scores.score >= 150 && scores.score < 175 ){
			Instantiate(Achivment10, Embelem.transform.position, transform.rotation);						
		}else if ( scores.score >= 175 && scores.score < 200 ){
			Instantiate(Achivment11, Embelem.transform.position, transform.rotation);						
		}else if ( scores.score >= 200 ){
			Instantiate(Achivment12, Embelem.transform.position, transform.rotation);						
		}	
		
		// Instantiate copies the source's scale, so these prefabs are reset to unit scale before
		// any clone is made from them.
		Achivment13.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		Achivment14.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		Achivment15.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		Achivment16.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		Achivment17.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		Achivment18.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		Achivment19.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		Achivment20.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		
		
		// Subtracting (7, 0, 0.1) puts the badge 7 units left and 0.1 nearer on z. Example: Grea
		// of 12 falls in 10 to 24 and spawns Achivment14.
		if (scores.Grea >= 5 && scores.Grea < 10) {
			Instantiate(Achivment13, Embelem.transform.position - new Vector3(7f, 0f, 0.1f), transform.rotation);
		} else if (scores.Grea >= 10 && scores.Grea < 25) {
			Instantiate(Achivment14, Embelem.transform.position - new Vector3(7f, 0f, 0.1f), transform.rotation);
		} else if (scores.Grea >= 25 && scores.Grea < 50) {
			Instantiate(Achivment15, Embelem.transform.position - new Vector3(7f, 0f, 0.1f), transform.rotation);
		} else if (scores.Grea >= 50) {
			Instantiate(Achivment16, Embelem.transform.position - new Vector3(7f, 0f, 0.1f), transform.rotation);
		}
		
		if (scores.Exce >= 5 && scores.Exce < 10) {
			// Subtracting a negative x offset places this badge 7 units to the right of the anchor
			// instead.
			Instantiate(Achivment17, Embelem.transform.position - new Vector3(-7f, 0f, 0.1f), transform.rotation);
		} else if (scores.Exce >= 10 && scores.Exce < 25) {
			Instantiate(Achivment18, Embelem.transform.position - new Vector3(-7f, 0f, 0.1f), transform.rotation);
		} else if (scores.Exce >= 25 && scores.Exce < 50) {
			Instantiate(Achivment19, Embelem.transform.position - new Vector3(-7f, 0f, 0.1f), transform.rotation);
		} else if (scores.Exce >= 50) {
			Instantiate(Achivment20, Embelem.transform.position - new Vector3(-7f, 0f, 0.1f), transform.rotation);
		}
	
		hand.pause = true;
		hand2.pause = true;
		
		// A zero score is not sent; the call passes this object's name and a callback method name
		// for the reply.
		if(scores.score != 0){
			NakamapUnity.NakamapSendRanking(this.name, "NakamapSendRankingCallback", "id", "pen_catch", scores.score, false);
		}
		
	}
	
	void FixedUpdate () {
	}
	
	
	/// <summary>
	/// Scans slots 1 to 5 from highest to lowest and places the score in the first slot it equals
	/// or beats, moving each lower slot and its date down one and dropping the old slot 5. Example:
	/// slots 50, 40, 30, 20, 10 with score 35 become 50, 40, 35, 30, 20. Because missing keys read
	/// 0, an empty table puts any score, even 0, into slot 1.
	/// </summary>
	void UpdateHighScores()
	{
		if(scores.score >= PlayerPrefs.GetInt("HighScore1"))
		{
			// Copies run bottom up so each value is read before its slot is overwritten.
			PlayerPrefs.SetInt("HighScore5",PlayerPrefs.GetInt("HighScore4"));
			PlayerPrefs.SetString("Date5",PlayerPrefs.GetString("Date4"));
			
			PlayerPrefs.SetInt("HighScore4",PlayerPrefs.GetInt("HighScore3"));
			PlayerPrefs.SetString("Date4",PlayerPrefs.GetString("Date3"));
			
			PlayerPrefs.SetInt("HighScore3",PlayerPrefs.GetInt("HighScore2"));
			PlayerPrefs.SetString("Date3",PlayerPrefs.GetString("Date2"));
			
			PlayerPrefs.SetInt("HighScore2",PlayerPrefs.GetInt("HighScore1"));
			PlayerPrefs.SetString("Date2",PlayerPrefs.GetString("Date1"));
			
			PlayerPrefs.SetInt("HighScore1",scores.score);
			// The date is stored as text in yyyy/MM/dd form beside its score.
			PlayerPrefs.SetString("Date1",DateTime.Now.ToString("yyyy/MM/dd"));
			New.gameObject.SetActive(true);
		}else if(scores.score >= PlayerPrefs.GetInt("HighScore2")){
			PlayerPrefs.SetInt("HighScore5",PlayerPrefs.GetInt("HighScore4"));
			PlayerPrefs.SetString("Date5",PlayerPrefs.GetString("Date4"));
			
			PlayerPrefs.SetInt("HighScore4",PlayerPrefs.GetInt("HighScore3"));
			PlayerPrefs.SetString("Date4",PlayerPrefs.GetString("Date3"));
			
			PlayerPrefs.SetInt("HighScore3",PlayerPrefs.GetInt("HighScore2"));
			PlayerPrefs.SetString("Date3",PlayerPrefs.GetString("Date2"));
			
			PlayerPrefs.SetInt("HighScore2",scores.score);
			PlayerPrefs.SetString("Date2",DateTime.Now.ToString("yyyy/MM/dd"));
		}else if (scores.score >= PlayerPrefs.GetInt("HighScore3")){
			PlayerPrefs.SetInt("HighScore5",PlayerPrefs.GetInt("HighScore4"));
			PlayerPrefs.SetString("Date5",PlayerPrefs.GetString("Date4"));
			
			PlayerPrefs.SetInt("HighScore4",PlayerPrefs.GetInt("HighScore3"));
			PlayerPrefs.SetString("Date4",PlayerPrefs.GetString("Date3"));
			
			PlayerPrefs.SetInt("HighScore3",scores.score);
			PlayerPrefs.SetString("Date3",DateTime.Now.ToString("yyyy/MM/dd"));
		}else if (scores.score >= PlayerPrefs.GetInt("HighScore4")){
			PlayerPrefs.SetInt("HighScore5",PlayerPrefs.GetInt("HighScore4"));
			PlayerPrefs.SetString("Date5",PlayerPrefs.GetString("Date4"));
			
			PlayerPrefs.SetInt("HighScore4",scores.score);
			PlayerPrefs.SetString("Date4",DateTime.Now.ToString("yyyy/MM/dd"));
		}else if (scores.score >= PlayerPrefs.GetInt("HighScore5")){
			PlayerPrefs.SetInt("HighScore5",scores.score);
			PlayerPrefs.SetString("Date5",DateTime.Now.ToString("yyyy/MM/dd"));
		}
	}	
}
