/*
 * Shows a name entry panel for sending a score. Start loads the GUI skin and text box texture,
 * then hides the panel until StartSendScore turns it on. While it is shown, OnGUI draws an
 * eight-character text field centred on a 1136 by 640 layout scaled to the real screen. The send
 * button saves the name and sets a flag, and Update hides the button once the Android activity
 * also reports the send as done.
 */
using UnityEngine;

using System.Text;
//====================================================================================
// <summary>
// クラス名　　：SendScore
// 概　　　要　：スコア送信
// 作　成　日　：2013/5/21
// 作　　　成　：
//====================================================================================

public class SendScore : MonoBehaviour {
	//========================================================
	//　定数
	//========================================================
	private float BaseWindowX = 1136;
	private float BaseWindowY = 640;


    private AndroidJavaClass unityPlayer;
    private AndroidJavaObject activity;
	//========================================================
	//　フィールド
	//========================================================
	
	public TextMesh total_score_text;
	public TextMesh send_text;
	public TextMesh cancel_text;

	public Result result;

	GUISkin guiSkin;
	private Texture2D userIdTexture;
	private string inputNameStr;
	private Rect inputFormRect;
	string language;
	bool click_send_flg=false;
	public GameObject SendBt;
	public SoundManager sound_manager;
	//========================================================
	//　関数
	//========================================================	
	void OnGUI()
		{
		GUI.skin = guiSkin;
		GUIStyle style = GUI.skin.GetStyle("textField");
		// Scales GUI coordinates so a layout built for 1136x640 fills any screen; on 1920x1080, x
		// scales by about 1.69 and y by 1.6875.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,
		                           Quaternion.identity,
		                           new Vector3(Screen.width / BaseWindowX,
		            				Screen.height / BaseWindowY, 1f));
		GUI.skin.settings.cursorColor = Color.black;
		style.normal.background = 
		style.focused.background =
		style.active.background =
		style.hover.background =userIdTexture;
		 
		// Input is limited to 8 characters, and the typed text is kept in inputNameStr across
		// frames.
		inputNameStr = GUI.TextField(inputFormRect, inputNameStr, 8);
		
	}
 
	private void LoadResources()
	{
		guiSkin = Resources.Load("GUI Skin/NameGUISkin")as GUISkin;
		userIdTexture = Resources.Load("Texture/text_box") as Texture2D;
		// Centres the box on the base layout: a 400-wide texture starts at x = 568 - 200 = 368.
		inputFormRect = new Rect(BaseWindowX/2 - userIdTexture.width/2f, 
		                         BaseWindowY/2 - userIdTexture.height/2f,
		                         userIdTexture.width, userIdTexture.height);
		
		// The last saved name prefills the field; with none saved it starts empty.
		inputNameStr=PlayerPrefs.GetString("SaveName",string.Empty);
	}
	/// <summary>
	/// 初期化
	/// </summary>
	void Start () {
		total_score_text.renderer.material.color=new Color(0,0,0,1); 
		send_text.renderer.material.color=new Color(0,0,0,1); 
		cancel_text.renderer.material.color=new Color(0,0,0,1); 
        unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");


		// This must run before the panel is shown, since OnGUI uses the skin, texture and
		// rectangle loaded here.
		LoadResources();
		gameObject.SetActive(false);
		language = Application.systemLanguage.ToString();
	}
	
	/// <summary>
	/// 更新
	/// </summary>
	void Update () {
		// The Java query runs only after a send click while the button is still visible, because
		// && stops at the first false check.
		if(click_send_flg&&SendBt.activeSelf &&activity.Call<bool>("GetSendScoreFlg")){
			SendBt.SetActive(false);
		}
	}
	 
	/// <summary>
	/// スタートスコア送信
	/// </summary>
	public void StartSendScore(){
		gameObject.SetActive(true);
	}
	
	
	/// <summary>
	/// 送信
	/// </summary>
	void ClickSendScoreSendBt(){
		PlayerPrefs.SetString("SaveName", inputNameStr);
		click_send_flg=true;
	}
	
	/// <summary>
	/// キャンセル
	/// </summary>
	void ClickSendScoreCancelBt(){
		gameObject.SetActive(false);
	}
}
