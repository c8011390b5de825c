/*
 * Shows a banner sprite picked at random and opens the matching link when it is tapped. ad_name
 * and ad_url are parallel arrays: the sprite at index ad_kind pairs with the link at the same
 * index.
 */
using UnityEngine;

public class HouseAd : MonoBehaviour {

	private const float CHANGE_TIME = 5f;
	tk2dSprite sprite;
	readonly string[] ad_name = {
		"house_ad_jump",
		"house_ad_dash",
		"house_ad_fanmagi",
		"house_ad_cannon"
		};
	readonly string[] ad_url = {
			"market://details?id=jp.co.dravito.lormerio.chalk_jump",
			"market://details?id=jp.co.dravito.lormerio.chalk_dash",
			"market://details?id=jp.co.dravito.lormerio.fantasyofthemagic",
			"market://details?id=jp.co.dravito.lormerio.chalk_cannon"
			};
	int ad_kind;

	float change_time;
	bool pop_flg;

	void Start () {
		sprite = gameObject.GetComponent<tk2dSprite>();
		pop_flg = false;
		Pop(false);
	}
	
	void Update () {
	}

	/// <summary>
	/// Keeps drawing until the index differs from ad_kind. Pop sets ad_kind to -1 first, so the
	/// first draw there is always accepted.
	/// </summary>
	void ChangeAdRandom(){
		while(true){
			int k = Random.Range(0,ad_name.Length);
			if(ad_kind != k){
				ad_kind = k;
				break;
			}
		}
		
		sprite.spriteId = sprite.GetSpriteIdByName(ad_name[ad_kind]);

	}
	
	public void Pop(bool flg){
		// Random.Range with ints excludes the upper bound, so it returns 0 to 4. A request to show
		// therefore succeeds only one time in five.
		if(flg && Random.Range(0,5) != 0)	flg = false;
		
		pop_flg = flg;
		if(flg){
			ad_kind = -1;
			gameObject.SetActive(true);
			ChangeAdRandom();
			change_time = 0f;
		}else{
			gameObject.SetActive(false);
		}
	}

	void ClickAd(){
		if(pop_flg){
			Application.OpenURL(ad_url[ad_kind]);
			Pop(false);
		}
	}
	
	void ClickBatu(){
		Pop(false);
	}
}
