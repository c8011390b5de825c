/*
 * Counts down 3, 2, 1, 0 on num_text over three seconds, then grows, fades and destroys both
 * itself and the number.
 */
using UnityEngine;
//====================================================================================
// <summary>
// クラス名　　：StartSignal
// 概　　　要　：スタート時のカウントダウン
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class StartSignal : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================
	
	//========================================================
	//　フィールド
	//========================================================
	//カウント用
	float time=3;
	/// <summary>
	/// States 3, 2, 1 and 0 follow the shown number; -1 marks a fade step already taken this frame.
	/// </summary>
	int state=3;
	TextMesh circle_text;
	public TextMesh num_text;
	public GameObject Ready;
	public GameObject Go;
	float Alpha=1;
	float Scale=1;
	public SoundManager sound_manager;
	//========================================================
	//　関数
	//========================================================
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		circle_text=gameObject.GetComponent<TextMesh>();
		num_text.text="3";
	}
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {

		//カウント終了
		if(time>0){
			time-=Time.deltaTime;
		}

		//カウント
		if(time<=2 && state!=2){	
			num_text.text="2";
			state=2;
		}
		if(time<=1 && state!=1){	
			num_text.text="1";
			state=1;
		}
		if(time<=0 && state!=0){	
			num_text.text="0";
			state=0;
		}

		if(state==3){
		}
		if(state==2){
		}
		if(state==0){
			if(Alpha>=0){
				Alpha-=0.05f;
				Scale+=0.05f;
				num_text.renderer.material.color=new Color(num_text.renderer.material.color.r,num_text.renderer.material.color.g,num_text.renderer.material.color.b,Alpha); 
		       	gameObject.transform.localScale=new Vector3(Scale,Scale,1); 
				// Setting -1 does not stop the fade: next frame the time check sees state is not 0
				// and sets it back, so alpha drops 0.05 per frame, about 21 frames from 1 to below
				// 0.
				state=-1;

			}else{
				Destroy(num_text.gameObject);
				Destroy(gameObject);
			}

		}
		

	}

}
