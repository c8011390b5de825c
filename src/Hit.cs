using UnityEngine;
//====================================================================================
// <summary>
// クラス名　　：Hit
// 概　　　要　：一定時間後に消える演出用
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class Hit : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================

	//========================================================
	//　フィールド
	//========================================================
	public int die;
	//========================================================
	//　関数
	//========================================================
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// 30 fixed steps before removal; at the default 0.02 s step that is 0.6 s.
		die = 30;
	}
	/// <summary>
	/// Update this instance.
	/// </summary>
	void FixedUpdate () {
		die--;
        // Checks for exactly 0, so a die set to 0 or below from outside never triggers removal.
        if (die == 0)
        {
			Destroy (gameObject);
		}
	}
}
