/*
 * Plays a three-step sprite sequence by switching which sprite is opaque, then removes its own
 * object.
 */
using UnityEngine;

public class Show : MonoBehaviour {
	
	public tk2dSprite show01;
	public tk2dSprite show02;
	public tk2dSprite show03;
	
	private int count;
	
	// Use this for initialization
	void Start () {
		count = 0;
		show01.color = new Color(1, 1, 1, 1);
		show02.color = new Color(1, 1, 1, 0);
		show03.color = new Color(1, 1, 1, 0);
	}
	
	// Update is called once per frame
	void Update () {
		// The count is kept per rendered frame, and later checks override earlier ones. Frames
		// 1–14 show the first sprite, 15–29 the second and 30–74 the third. Frame 75 destroys the
		// object.
		count++;
		if(count>=15){
			show01.color = new Color(1, 1, 1, 0);
			show02.color = new Color(1, 1, 1, 1);
			show03.color = new Color(1, 1, 1, 0);
		}
		if(count>=30){
			show01.color = new Color(1, 1, 1, 0);
			show02.color = new Color(1, 1, 1, 0);
			show03.color = new Color(1, 1, 1, 1);
		}
		if(count>=75){
			Destroy(gameObject);
		}
	}
}
