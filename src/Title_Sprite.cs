using UnityEngine;

public class Title_Sprite : MonoBehaviour {

	public float count;

    public float Scale;

	// Use this for initialization
	void Start () {
		count = 0;
        Scale = 1;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		count += Time.deltaTime;
		if (count > 0.0f) {
            Scale += Time.deltaTime / 2;
		}
        if (Scale >= 2) {
            Scale = 2;
        }
        this.gameObject.transform.localScale = new Vector3(0.75f * Scale, 0.75f * Scale, 1);
	}
}
