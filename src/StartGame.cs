using UnityEngine;

public class StartGame : MonoBehaviour {
	
	public bool start;
	public GameObject TouchToStart;
	
	// Use this for initialization
	void Start () {
		start=false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Private, so only name-based message calls reach it. It raises `start` for StartButton.
	/// </summary>
	private void GameStart(){
			start=true;
			Destroy(TouchToStart.gameObject);
	}
}
