/*
 * Drives one falling pen and judges whether the hand catches it. FixedUpdate holds the pen at
 * PenSpawn until Hand2 opens, then drops it at baseSpeed times speed per second. Once caught, it
 * slides and spins the pen away as the hand reopens. OnTriggerStay detects a catch from Hand's
 * count and Open, scores it once and shows a rating. OnTriggerEnter ends the game if the pen
 * reaches the kill box uncaught, and marks a miss if the hand is already closing at a stop
 * trigger.
 */
using UnityEngine;

public class Pen : MonoBehaviour {
	public Hand hand;
	public Hand2 hand2;
	public Result result;
	public Scores scores;
	public Game_Over game_over;
	public GameObject PenSpawn;
	public GameObject GrabPoint;
	public GameObject ShowSpwn; 
	public GameObject Stop_Box;
	public GameObject Stop_Box2;
	public SoundManager sound_manager;
	public GameObject Excellent;
	public GameObject Great;
	public GameObject Good;
	GameObject clone;
	public int num ;
	bool Dropped;//落下中
	bool falling;//落ち始めるか
	bool spawn;//ペンが動き始める。
	bool ok;//成功したか　見逃しゲームオーバー対策
	bool caught;//捕まえたか
	bool miss;//見逃した
	float distance;
	public float speed;
	public float baseSpeed;
	public float X;
	public float Y;
	public float Rot;

	// Use this for initialization
	void Start () {
		spawn = false;
		ok = false;
		caught = false;
		baseSpeed = 320;
		X = 4f;
		Y = 0f;
		Rot = 0f;
	}
	
	void FixedUpdate () {
		// speed rises by 0.01 each time the score lands on a new even value. num starts at 0, so
		// score 0 adds nothing and score 2 is the first step.
		if(scores.score % 2 == 0 && num != scores.score) {
			speed += 0.01f;
			num = scores.score;
		}
		if(speed >= 1.5f) {
			speed = 1.5f;
		}

		if(Time.timeScale == 0) {
			speed = 0;
		}

		// This clamp makes 1 the effective maximum, so the fall tops out at 320 units per second.
		if(speed >= 1f) {
			speed = 1f;
		}
		if(spawn == false) {
			if(hand2.Open == true) {
				Dropped = true;	
				}

			if(Dropped == true) {
				falling = true;
				}
			else {
				transform.position = PenSpawn.transform.position;
			}

			if(miss == true && Stop_Box.activeInHierarchy && hand.count < 0.04f) {		//見逃したのでしばらくすると見逃し箱が消える。	
				Stop_Box.SetActive(false);
			}

			if(falling == true) {
					if(caught == true) {
							if(hand.Open == true && hand.count <= 0.04f) {
								transform.position -= new Vector3(100f * Time.deltaTime,150f * Time.deltaTime,0);
								rigidbody.transform.localEulerAngles += new Vector3(0,0, 250f * Time.deltaTime);
							}
					}

					else {
						transform.position -= new Vector3(0,(baseSpeed*speed) * Time.deltaTime,0);
					}
			}
			else {
					transform.position = transform.position;
			}
		}
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "KillBox")
		{
			if(ok == false) {
				game_over.gameObject.SetActive(true);
				sound_manager.PlayOneShot(SoundManager.pen_dame);
			}
			Destroy(gameObject);
		}

		else if(other.gameObject.tag == "Stop") {
			// A count of 0.04 or more means the hand has already reached its closing poses when
			// the pen arrives, which counts as a miss; gravity then takes over the fall.
			if(hand.count >= 0.04f) {
			Stop_Box.SetActive(true);
			Stop_Box2.SetActive(true);
			rigidbody.useGravity = true;
			miss = true;
			}
		}



	}

	void OnTriggerStay(Collider other)
	{
		if(hand.count >= 0.06f && hand.Open == false && miss == false) {
			spawn = true;
			ok = true;
				if(caught != true) {
					// The caught flag lets a pen that stays in the trigger over several physics
					// steps score only once.
					scores.score ++ ;
					if(GrabPoint.transform.position.y > transform.position.y ) {
					distance = GrabPoint.transform.position.y - transform.position.y;
					}

					else {
					distance = transform.position.y - GrabPoint.transform.position.y;
					}

					// distance is the vertical gap to the grip point: under 2 Excellent, 2 to under
					// 6 Great, 6 or more Good. Only Great and Excellent have their own counters.
					if(distance >= 6) {
						clone = Good;
						sound_manager.PlayOneShot(SoundManager.good);
					}

					if(distance < 6 && distance >= 2) {
						clone = Great;
						scores.Grea ++;
						sound_manager.PlayOneShot(SoundManager.great);
					}

					if(distance < 2) {
						clone = Excellent;
						scores.Exce ++;
						sound_manager.PlayOneShot(SoundManager.pen_hakusyu);
					}

					if(clone != null) {
						Instantiate(clone,ShowSpwn.transform.position + new Vector3(103,0,0),transform.rotation);
					}
					caught = true;
				}
		}
		else {
			spawn = false;
		}
	}


	public void Spawn() {
		spawn = true;
	}
}
