/*
 * Wraps a tk2dTextMesh on the same object and exposes its text and color as properties.
 */
using UnityEngine;
//====================================================================================
// <summary>
// クラス名　　：TextMeshObject
// 概　　　要　：文字制御
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class TextMeshObject : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================
	
	//========================================================
	//　フィールド
	//========================================================
	protected tk2dTextMesh		baseObject;
	//テキスト
	public string text{
		get{ return textMesh.text; }
		// Appending string.Empty turns a null into an empty string, and Commit rebuilds the mesh
		// so the new text appears.
		set{textMesh.text = value + string.Empty; textMesh.Commit(); }
	}
	//テキストのカラー
	public Color Color{
		get{ return textMesh.color; }
		set{ textMesh.color = value; }
	}
	
	public tk2dTextMesh textMesh {
		get{
			// Looks the component up once and caches it; if none is found, null is kept and the
			// lookup repeats next time.
			if (null == baseObject) baseObject = GetComponent<tk2dTextMesh>();
			return baseObject;
		}
	}
}
