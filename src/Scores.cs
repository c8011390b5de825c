using UnityEngine;

public class Scores : MonoBehaviour {
	
	public tk2dTextMesh Score;	
	public int score=0;	
	public int num=0;
	public int Grea=0;
	public int Exce=0;
	
	public BackGround2 Backgroud;
	
	// Use this for initialization
	void Start () {
		
		score=0;
		num =0;
		Grea=0;
		Exce=0;
	}
	
	// Update is called once per frame
	void Update () {
		Score.text = score.ToString();
		Score.Commit();
		
		// num starts at 0, so a score of 0 never changes the background. Reaching 5 changes it
		// once, even though Update runs every frame.
		if (score % 5 == 0 && score != num){
			num = score;	
			Backgroud.ChangeBackground();
		}
		
		
	}
}
