/*
 * Places this flag at the stored best distance when the game starts, or hides it in modes that
 * have no such record.
 */
using UnityEngine;
//====================================================================================
// <summary>
// クラス名　　：LongestFlag
// 概　　　要　：最高記録の旗
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class LongestFlag : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================
	
	//========================================================
	//　フィールド
	//========================================================
	
	//========================================================
	//　関数
	//========================================================
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
        if (Define.GAME_MODE == Define.DEFINE_NORMAL_MODE)
        {
            // The saved best record becomes the flag's x, while y and z stay as placed in the
            // scene; with nothing saved yet, GetFloat returns -100.
            gameObject.transform.position = new Vector3(PlayerPrefs.GetFloat("LongestRecord", -100), gameObject.transform.position.y, gameObject.transform.position.z);

        }
        else if (Define.GAME_MODE == Define.DEFINE_EASY_MODE)
        {
            // Easy and EX modes both deactivate the flag, so it is not shown in either.
            gameObject.SetActive(false);

        }
        else if (Define.GAME_MODE == Define.DEFINE_EX_MODE)
        {
            gameObject.SetActive(false);
        }
        else
        {
            // Any mode value not matched above is treated the same as normal mode.
            gameObject.transform.position = new Vector3(PlayerPrefs.GetFloat("LongestRecord", -100), gameObject.transform.position.y, gameObject.transform.position.z);
        }

    }
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {

	}

}
