using UnityEngine;

public class SoundManager : MonoBehaviour {
	
		public SeManager[] se_manager;
	
		/// <summary>
		/// Indexes into `se_manager`. The array must follow this order, and an index outside it
		/// throws.
		/// </summary>
		public static int good=0;
		public static int great=1;
		public static int pen_botan=2;
		public static int pen_hakusyu=3;//(勢い)
		public static int pen_drop=4;//ペン浮くとき
		public static int pen_dame=5;

	
		// Use this for initialization
		void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
		public void PlayOneShot(int num){
		se_manager[num].Play_One();
	}
	
		public void PlayRoop(int num){
			se_manager[num].Play_Roop();
	}
}
