/*
 * Plays a sound effect from this object's audio source: either the assigned clip once, or the
 * source's own playback. Each call reads the stored sound setting anew, so a change applies at
 * once. When no setting is saved, the default counts as on.
 */
using UnityEngine;

public class SeManager : MonoBehaviour {
	
		public AudioClip audio_clip;
	
		private bool sound_flg=true;
	
	// Use this for initialization
		void Start () {
		
			if(PlayerPrefs.GetInt(Define.DEFINE_SOUND_SETTINGS, Define.SOUND_ON)==Define.SOUND_ON){
				sound_flg=true;
			}
			else{
				sound_flg=false;
			}
	}
	
	// Update is called once per frame
		void Update () {
	
	}
	
		public void Play_One(){
			if(PlayerPrefs.GetInt(Define.DEFINE_SOUND_SETTINGS, Define.SOUND_ON)==Define.SOUND_ON){
				audio.PlayOneShot(audio_clip);
			}
	}
	
		public void Play_Roop(){
			if(PlayerPrefs.GetInt(Define.DEFINE_SOUND_SETTINGS, Define.SOUND_ON)==Define.SOUND_ON){
				audio.Play();
			}
	}
}
