/*
 * In white mode, swaps this object's tk2d sprite to a white variant chosen by the GameObject's
 * name; in other modes, or for names not listed, the sprite is left as it was.
 */
using UnityEngine;
//====================================================================================
// <summary>
// クラス名　　：WhiteMode
// 概　　　要　：白モード時のスプライト切替
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class WhiteMode : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================

	//========================================================
	//　フィールド
	//========================================================
	public tk2dSprite sprite;
	//========================================================
	//　関数
	//========================================================	
	///<summary>
	///start
	///</summary>
	void Start () {
		if(Define.GAME_MODE==Define.DEFINE_WHITE_MODE){
		 // Matching uses the exact name, so a renamed object, or a clone that Instantiate has
		 // given a "(Clone)" suffix, matches no case.
		 switch (gameObject.name)
            {
                case "Block":
			        // Block, Gear and Frame all share the chalk_base_white sprite.
			        sprite.spriteId = sprite.GetSpriteIdByName ("chalk_base_white");
                    break;
                case "BlockCut":
                    // The name is looked up in the sprite's own collection.
                    sprite.spriteId = sprite.GetSpriteIdByName("cannon_white");
                    break;
                case "Gear":
                    sprite.spriteId = sprite.GetSpriteIdByName("chalk_base_white");
                    break;
                case "Frame":
                    sprite.spriteId = sprite.GetSpriteIdByName("chalk_base_white");
                    break;
                case "Slope":
                    // Each slope variant maps to its own white sprite.
                    sprite.spriteId = sprite.GetSpriteIdByName("slope_white");
                    break;
                case "Slope2":
                    sprite.spriteId = sprite.GetSpriteIdByName("slope2_white");
                    break;
                case "Slope3":
                    sprite.spriteId = sprite.GetSpriteIdByName("slope3_white");
                    break;
            }
		}
	}
}
