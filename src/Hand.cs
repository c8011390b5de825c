/*
 * Animates a grabbing hand and exposes its timing to other scripts. Close starts a grab only when
 * the hand is ready and not paused. FixedUpdate then raises count while the hand is closed and
 * lowers it while open, choosing one of four sprite poses at thresholds 0, 0.02, 0.04 and 0.06.
 * When count reaches catchTime the hand reopens and count runs back down, replaying the poses in
 * reverse, then clamps at 0 and sets ready. Catch is true whenever count is 0.06 or more.
 */
using UnityEngine;

public class Hand : MonoBehaviour {
	public bool Open;
	public float count;
	public bool Catch;
	public bool ready;
	private Vector3 StartPos;
	public tk2dSprite open00;
	public tk2dSprite open01;
	public tk2dSprite open10;
	public tk2dSprite open11;
	public tk2dSprite close0;
	public tk2dSprite close1;
	public int BGcount;
	public BackGround2 Backgroud;
	public bool pause;
	public float catchTime;

	void Start () {
		Open = true;
		count = 0; 
		ready = true;
		open00.color = new Color(1,1,1,1f);
		open01.color = new Color(1,1,1,1f);
		close0.color = new Color(1,1,1,0);
		close1.color=new Color(1,1,1,0);
		open10.color = new Color(1,1,1,0f);
		open11.color = new Color(1,1,1,0f);
		catchTime = 0.34f;
	}

	void FixedUpdate () {
		if(Open == false) {
			count += Time.deltaTime;
		}
		else {
			count-= Time.deltaTime;
		}
		if(count >= 0) {
			open00.color = new Color(1,1,1,1f);
			open01.color = new Color(1,1,1,1f);
			open10.color = new Color(1,1,1,0f);
			open11.color = new Color(1,1,1,0f);
			close0.color = new Color(1,1,1,0);
			close1.color=new Color(1,1,1,0);
		}
		if(count >= 0.02f)
		{
			open00.color = new Color(1,1,1,0f);
			open01.color = new Color(1,1,1,0f);
			open10.color = new Color(1,1,1,1f);
			open11.color = new Color(1,1,1,1f);
			close0.color = new Color(1,1,1,0);
			close1.color=new Color(1,1,1,0);
		}

		if(count >= 0.04f)
		{
			open00.color = new Color(1,1,1,0f);
			open01.color = new Color(1,1,1,0f);
			open10.color = new Color(1,1,1,0f);
			open11.color = new Color(1,1,1,0f);
			close0.color =new Color(1,1,1,1f);
			close1.color=new Color(1,1,1,0f);
		}

		if(count >= 0.06f)
		{
			open00.color = new Color(1,1,1,0f);
			open01.color = new Color(1,1,1,0f);
			open10.color = new Color(1,1,1,0f);
			open11.color = new Color(1,1,1,0f);
			close0.color=new Color(1,1,1,0f);
			close1.color=new Color(1,1,1,1f);
		}

		if(count >= catchTime) {
			Open = true;
		}


		if(count <= 0) {
			count = 0; 
			ready = true;
		}
		if(count >= 0.06f) {
			Catch = true;
		}
		else {
			Catch = false;
		}
	}
	 
	private void Close(){
		// ready stays false through the whole close-and-reopen cycle. With catchTime at 0.34, a
		// new grab is accepted only about 0.68 s after the previous one began.
		if(!pause && ready == true) {
			Open = false;
			ready = false;
		}
	}
}
