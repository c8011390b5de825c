/*
 * Shows a grid of twenty achievement sprites and a detail readout for the selected one. Start
 * tints every sprite black, then turns each one white whose saved PlayerPrefs counter has reached
 * its threshold, and enlarges sprites 13 to 20. BT01 to BT20 each set the shared category and goal
 * fields, call change to update the label and number, and then move AchivmentBack onto the
 * matching sprite. The thresholds checked in Start and the goals set in the BT methods are the
 * same numbers, so changing one list means changing the other.
 */
using UnityEngine;

public class Achivments : MonoBehaviour {

	public tk2dSprite High;
	public tk2dSprite Exce;
	public tk2dSprite Grea;
	public tk2dTextMesh Number;
	public tk2dSprite AchivmentBack;
	/// <summary>
	/// Selects which of High, Grea or Exce the change method shows. It is always set together with
	/// goal just before change is called.
	/// </summary>
	private int category;
	/// <summary>
	/// Number written into the Number text mesh. Each BT method stores the threshold of its own
	/// achievement here.
	/// </summary>
	int goal;
	/// <summary>
	/// Achivment01 to Achivment12 follow the HighScore1 counter, 13 to 16 follow Grea, and 17 to 20
	/// follow Exce.
	/// </summary>
	public tk2dSprite Achivment01;
	public tk2dSprite Achivment02;
	public tk2dSprite Achivment03;
	public tk2dSprite Achivment04;
	public tk2dSprite Achivment05;
	public tk2dSprite Achivment06;
	public tk2dSprite Achivment07;
	public tk2dSprite Achivment08;
	public tk2dSprite Achivment09;
	public tk2dSprite Achivment10;
	public tk2dSprite Achivment11;
	public tk2dSprite Achivment12;
	public tk2dSprite Achivment13;
	public tk2dSprite Achivment14;
	public tk2dSprite Achivment15;
	public tk2dSprite Achivment16;
	public tk2dSprite Achivment17;
	public tk2dSprite Achivment18;
	public tk2dSprite Achivment19;
	public tk2dSprite Achivment20;


	// Use this for initialization
	void Start () {

		// Black with full alpha marks an achievement as not reached. The checks below only ever
		// turn sprites white, so this reset has to come first.
		Achivment01.color=new Color(0,0,0,1);
		Achivment02.color=new Color (0,0,0,1);
		Achivment03.color=new Color (0,0,0,1);
		Achivment04.color=new Color (0,0,0,1);
		Achivment05.color=new Color (0,0,0,1);
		Achivment06.color=new Color (0,0,0,1);
		Achivment07.color=new Color (0,0,0,1);
		Achivment08.color=new Color (0,0,0,1);
		Achivment09.color=new Color (0,0,0,1);
		Achivment10.color=new Color (0,0,0,1);
		Achivment11.color=new Color (0,0,0,1);
		Achivment12.color=new Color (0,0,0,1);
		Achivment13.color=new Color (0,0,0,1);
		Achivment14.color=new Color (0,0,0,1);
		Achivment15.color=new Color (0,0,0,1);
		Achivment16.color=new Color (0,0,0,1);
		Achivment17.color=new Color (0,0,0,1);
		Achivment18.color=new Color (0,0,0,1);
		Achivment19.color=new Color (0,0,0,1);
		Achivment20.color=new Color (0,0,0,1);

		// Only the Grea and Exce sprites are enlarged, to 1.5 on x and y, with z left at 1.
		Achivment13.gameObject.transform.localScale=new Vector3(1.5f,1.5f,1);
		Achivment14.gameObject.transform.localScale=new Vector3(1.5f,1.5f,1);
		Achivment15.gameObject.transform.localScale=new Vector3(1.5f,1.5f,1);
		Achivment16.gameObject.transform.localScale=new Vector3(1.5f,1.5f,1);
		Achivment17.gameObject.transform.localScale=new Vector3(1.5f,1.5f,1);
		Achivment18.gameObject.transform.localScale=new Vector3(1.5f,1.5f,1);
		Achivment19.gameObject.transform.localScale=new Vector3(1.5f,1.5f,1);
		Achivment20.gameObject.transform.localScale=new Vector3(1.5f,1.5f,1);

		// GetInt returns 0 for a key that was never saved, so on a first run every sprite stays
		// black. The checks are independent and cumulative. For example, a HighScore1 of 45 passes
		// 5, 10, 15, 20 and 40, which whitens Achivment01 to Achivment05 but not Achivment06.
		if(PlayerPrefs.GetInt("HighScore1") >= 5){
			Achivment01.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 10){
			Achivment02.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 15){
			Achivment03.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 20){
			Achivment04.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 40){
			Achivment05.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 60){
			Achivment06.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 80){
			Achivment07.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 100){
			Achivment08.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 125){
			Achivment09.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 150){
			Achivment10.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 175){
			Achivment11.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("HighScore1") >= 200){
			Achivment12.color=new Color(1,1,1,1);
		}

		// Same pattern for the Grea counter: a saved value of 30 passes 5, 10 and 25, so it
		// whitens Achivment13 to Achivment15.
		if(PlayerPrefs.GetInt("Grea") >= 5){
			Achivment13.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("Grea") >= 10){
			Achivment14.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("Grea") >= 25){
			Achivment15.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("Grea") >= 50){
			Achivment16.color=new Color(1,1,1,1);
		}

		// The Exce counter drives the last four sprites with the same 5, 10, 25 and 50 steps as
		// Grea.
		if(PlayerPrefs.GetInt("Exce") >= 5){
			Achivment17.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("Exce") >= 10){
			Achivment18.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("Exce") >= 25){
			Achivment19.color=new Color(1,1,1,1);
		}
		if(PlayerPrefs.GetInt("Exce") >= 50){
			Achivment20.color=new Color(1,1,1,1);
		}


		// Opens the readout on the first HighScore1 achievement, as BT01 does, but leaves
		// AchivmentBack at its scene position.
		category=1;
		goal=5;
		change ();
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// category picks the label: 1 shows High, 2 shows Grea, 3 shows Exce. Any other value hides all
	/// three. goal is the number that is displayed.
	/// </summary>
	void change(){

		// Each category block sets both the active and the inactive state, so at most one of the
		// three labels stays visible after a change of category.
		if (category == 1) {
			High.gameObject.SetActive (true);
		}else{
			High.gameObject.SetActive (false);
		}

		if (category == 2) {
			Grea.gameObject.SetActive (true);
		}else{
			Grea.gameObject.SetActive (false);
		}

		if (category == 3) {
			Exce.gameObject.SetActive (true);
		}else{
			Exce.gameObject.SetActive(false);
		}

		// Commit applies the new text to the text mesh after it has been assigned.
		Number.text = goal.ToString ();
		Number.Commit();
	}

	/// <summary>
	/// Selects the first HighScore1 achievement with goal 5. BT02 to BT20 repeat this pattern with
	/// their own sprite and threshold.
	/// </summary>
	void BT01(){

		category = 1;
		goal=5;
		change ();

		// Copies the sprite's world position with z raised by 0.5, so the highlight lines up with
		// the sprite in x and y but sits at a different depth.
		AchivmentBack.gameObject.transform.position = Achivment01.transform.position + new Vector3(0,0,0.5f);
	}

	void BT02(){
		category = 1;
		goal=10;
		change ();

		AchivmentBack.gameObject.transform.position = Achivment02.transform.position + new Vector3(0,0,0.5f);
	}

	void BT03(){
		category = 1;
		goal=15;
		change ();

		AchivmentBack.gameObject.transform.position = Achivment03.transform.position + new Vector3(0,0,0.5f);
	}

	void BT04(){
		category = 1;
		goal=20;
		change ();

		AchivmentBack.gameObject.transform.position = Achivment04.transform.position + new Vector3(0,0,0.5f);
	}

	void BT05(){
		category = 1;
		goal=40;
		change ();

		AchivmentBack.gameObject.transform.position = Achivment05.transform.position + new Vector3(0,0,0.5f);
	}

	void BT06(){
		category = 1;
		goal=60;
		change ();
		AchivmentBack.gameObject.transform.position = Achivment06.transform.position + new Vector3(0,0,0.5f);
	}

	void BT07(){
		category = 1;
		goal=80;
		change ();

		AchivmentBack.gameObject.transform.position = Achivment07.transform.position + new Vector3(0,0,0.5f);
	}

	void BT08(){
		category = 1;
		goal=100;
		change ();
		AchivmentBack.gameObject.transform.position = Achivment08.transform.position + new Vector3(0,0,0.5f);
	}

	void BT09(){
		category = 1;
		goal=125;
		change ();

		AchivmentBack.gameObject.transform.position = Achivment09.transform.position + new Vector3(0,0,0.5f);
	}

	/// <summary>
	/// Goal 150 matches the HighScore1 check that whitens Achivment10.
	/// </summary>
	void BT10(){
		category = 1;
		goal=150;
		change ();
		AchivmentBack.gameObject.transform.position = Achivment10.transform.position + new Vector3(0,0,0.5f);
	}

	void BT11(){
		category = 1;
		goal=175;
		change ();
		AchivmentBack.gameObject.transform.position = Achivment11.transform.position + new Vector3(0,0,0.5f);
	}

	void BT12(){
		category = 1;
		goal=200;
		change ();

		AchivmentBack.gameObject.transform.position = Achivment12.transform.position + new Vector3(0,0,0.5f);
	}

	/// <summary>
	/// BT13 to BT16 switch the label to Grea (category 2), with goals 5, 10, 25 and 50 matching the
	/// Grea checks in Start.
	/// </summary>
	void BT13(){
		category = 2;
		goal=5;
		change ();
		AchivmentBack.gameObject.transform.position = Achivment13.transform.position + new Vector3(0,0,0.5f);
	}

	void BT14(){
		category = 2;
		goal=10;
		change ();

		AchivmentBack.gameObject.transform.position = Achivment14.transform.position + new Vector3(0,0,0.5f);
	}

	void BT15(){
		category = 2;
		goal=25;
		change ();
		AchivmentBack.gameObject.transform.position = Achivment15.transform.position + new Vector3(0,0,0.5f);
	}

	void BT16(){
		category = 2;
		goal=50;
		change ();
		AchivmentBack.gameObject.transform.position = Achivment16.transform.position + new Vector3(0,0,0.5f);
	}

	/// <summary>
	/// BT17 to BT20 use category 3, the Exce label, with the same goal steps as the Grea group.
	/// </summary>
	void BT17(){
		category = 3;
		goal=5;
		change ();

		AchivmentBack.gameObject.transform.position = Achivment17.transform.position + new Vector3(0,0,0.5f);
	}

	void BT18(){
		category = 3;
		goal=10;
		change ();
		AchivmentBack.gameObject.transform.position = Achivment18.transform.position + new Vector3(0,0,0.5f);
	}

	void BT19(){
		category = 3;
		goal=25;
		change ();
		AchivmentBack.gameObject.transform.position = Achivment19.transform.position + new Vector3(0,0,0.5f);
	}

	/// <summary>
	/// Goal 50 is the highest Exce threshold that Start checks.
	/// </summary>
	void BT20(){
		category = 3;
		goal=50;

		change ();
		AchivmentBack.gameObject.transform.position = Achivment20.transform.position + new Vector3(0,0,0.5f);
	}
}
