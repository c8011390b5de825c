using UnityEngine;

/// <summary>
/// Dropper hand: rises 50 units, drops a pen at the top, comes back down, then waits before the
/// next pen.
/// </summary>
public class Hand2 : MonoBehaviour {
	public StartGame startgame;
	public Scores scores;
	public Time time;
	public bool Open;	
	private float count;
	private Vector3 StartPos;
	public tk2dSprite open;
	public tk2dSprite close;
	public GameObject Clone;
	public GameObject PenSpawn;
	public bool s;
	float waitOffset;
	float waitSpread;
	int num;
	public bool pause;
	public SoundManager sound_manager;
	public float waitTime;

	void Start () {
		Open = true;
		count = 0;
		waitSpread = 0;
		StartPos = transform.position;
		transform.position += new Vector3(0,50,0f);
		close.color= new Color(1,1,1,0);
		open.color= new Color(1,1,1,1);
		waitTime = 2.5f;
	}

	void FixedUpdate () 
	{
		if (pause == false) {
			// Every score that is a multiple of 10 adds 0.05 to waitSpread once; num stops repeat
			// counting while the score stays put. waitSpread caps at 1 after 20 steps.
			if (scores.score % 10 == 0 && !(num == scores.score)) {
				waitSpread += 0.05f;
				num = scores.score;
			}
			if (waitSpread >= 1f) {
				waitSpread = 1f;
			}

			if(startgame.start == true) {
				if(Open == true) {
					close.color= new Color(1,1,1,0);
					open.color= new Color(1,1,1,1);
					if(transform.position.y <= StartPos.y+50f)
					{
						transform.position += new Vector3(0,1.5f,0);
					}
					else
					{
						s = true;
						Open = false;
					}
				}
				else {
					if(s == true) {
						GameObject pen = (GameObject)Instantiate(Clone,PenSpawn.transform.position,transform.rotation);
						// Spawn is called on the new pen that Instantiate returns, not on the Clone
						// template.
						pen.GetComponent<Pen>().Spawn();
						s =false;
						// The wait becomes waitTime plus a random amount in [-1.5-waitSpread, 0].
						// With waitSpread = 1 and waitTime 2.5, that is 0 to 2.5 s.
						waitOffset = Random.Range(-1.5f-waitSpread,0f);
					}
					close.color= new Color(1,1,1,1);
					open.color= new Color(1,1,1,0);
					if(transform.position.y >= StartPos.y)
						{
						transform.position += new Vector3(0,-1.5f,0);
						}
						else {
							count += Time.deltaTime;
							if(count >= waitTime+waitOffset) {
								sound_manager.PlayOneShot(SoundManager.pen_drop);
								count = 0;
								Open = true;
							}
						}
					}
				}
			}
		}
}
