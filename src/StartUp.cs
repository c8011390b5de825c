/*
 * Plays a Ready then Go intro. For the first second Ready follows this object and stretches, for
 * the next second nothing changes, and for the last second Go follows and stretches. At zero it
 * counts alpha down, then destroys Go and itself.
 */
using UnityEngine;
//====================================================================================
// <summary>
// クラス名　　：StartUp
// 概　　　要　：スタート時のカウントダウン
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class StartUp : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================
	
	//========================================================
	//　フィールド
	//========================================================
	//カウント用
	float time=3;
	int state=3;
	public GameObject Ready;
	public GameObject Go;
	//カウント用の大きさと透明度
	float Alpha=1;
	float Scale=1;
	public Rigidbody pos;
	//========================================================
	//　関数
	//========================================================
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {

	}
	/// <summary>
	/// Update this instance.
	/// </summary>
	void FixedUpdate () {

		//カウント終了
		if(time>0){
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the three seconds
			// follow physics steps.
			time-=Time.deltaTime;
		}

		//カウント
		if(time<=2 && state!=2){	
			state=2;
		}
		if(time<=1 && state!=1){	
			state=1;
		}
		if(time<=0 && state!=0){	
			state=0;
		}

		//ready
		if(state==3){
			Ready.rigidbody.transform.position=rigidbody.transform.position;
			Scale+=0.025f;
			// Width grows 0.025 per step and depth half as fast; after 40 steps x is 2 and z is 1.
			Ready.transform.localScale=new Vector3(Scale,1,Scale/2);

		}
		if(state==2){
		}
		//go
		if(state==1){
			Destroy(Ready.gameObject);
			Go.rigidbody.transform.position=rigidbody.transform.position;
			Scale+=0.025f;
			Go.transform.localScale=new Vector3(Scale,1,Scale/2); 
		}
		//フェードアウト
		if(state==0){
			if(Alpha>=0){
				Alpha-=0.05f;
				// The time check resets -1 to 0 each step, so this runs once per step until alpha
				// falls below 0.
				state=-1;

			}else{
				Destroy(Go.gameObject);
				Destroy(gameObject);
			}

		}
	}

}
