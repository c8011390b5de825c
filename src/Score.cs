/*
 * Counts stars, big stars and a score, and shows the two star counts on text meshes. AddScore
 * bumps one counter chosen by name and caps it. Update then moves each displayed value up by one
 * per frame toward its counter, so a jump from 0 to 5 shows as 1, 2, 3, 4, 5 over five frames.
 */
using UnityEngine;
//====================================================================================
// <summary>
// クラス名　　：Score
// 概　　　要　：スコア計算
// 作　成　日　：
// 作　　　成　：
//====================================================================================
public class Score : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================
	
	//========================================================
	//　フィールド
	//========================================================
	public int star;
	private int  disp_star;
	public TextMesh star_mesh;
	public int bigstar;
	private int  disp_bigstar;
	public TextMesh bigstar_mesh;
    public int score;
    private int disp_score;
    private string language;
    
	//========================================================
	//　関数
	//========================================================
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
        language = Application.systemLanguage.ToString();
       
    }
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
		if(disp_star<star){
			disp_star++;
		}else{
			// If a counter is at or below the shown value, the display snaps straight to it
			// instead of counting down.
			disp_star=star;
		}
		if(disp_bigstar<bigstar){
			disp_bigstar++;
		}else{
			disp_bigstar=bigstar;
		}
        // Japanese uses a counter suffix, and every other language uses "pt".
        if (language == "Japanese")
        {
            star_mesh.text = disp_star + "個";
            bigstar_mesh.text = disp_bigstar + "個";
        }
        else { 
            star_mesh.text = disp_star + "pt";
            bigstar_mesh.text = disp_bigstar + "pt";
        }
	}
	/// <summary>
	/// AddScore this instance.
	/// </summary>
	public void AddScore(string num){
		//スター
		if(num=="Star"){
			// Counts are capped at 99999999; a string other than "Star", "BigStar" or "Score"
			// changes nothing.
			star++;
			if(star<0){
				star=0;
			}
			if(star>99999999){
				star=99999999;
			}
		}
		//大スター
		if(num=="BigStar"){
			bigstar++;
			if(bigstar<0){
				bigstar=0;
			}
			if(bigstar>99999999){
				bigstar=99999999;
			}
		}
        if (num == "Score")
        {
            score++;
            if (score < 0)
            {
                score = 0;
            }
            if (score > 99999999)
            {
                score = 99999999;
            }
        }
	}
}
