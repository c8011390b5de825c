using UnityEngine;

public class StartButton : MonoBehaviour {
	
	//オブジェクトの参照
	public StartGame startgame;
	public tk2dButton ScreenTouch0;
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Polled each frame. Once the game starts, it hides the touch button and removes itself.
		if(startgame.start==true){
				ScreenTouch0.gameObject.SetActive(false);
				Destroy(gameObject);
		}
	
	}
}
