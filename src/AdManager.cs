/*
 * Keeps one object alive across scenes to drive a banner ad through ADGUnitySDK and icon ads
 * through the DirectTap plugin. Awake makes the first instance the static singleton and destroys
 * any later copy. Start then places the banner and applies the inspector start settings.
 * BannerInitFlg records whether the banner is meant to be shown, and ShowAdBanner, SetBannerPos
 * and ADGReceiveAd check it, so the show and hide calls run only when the state flips.
 */
using UnityEngine;
using static DirectTapPluginAndroid;

public class AdManager : MonoBehaviour {
	
	//バナーサイズ
	private const int BANNER_SIZE_X = 320;
	private const int BANNER_SIZE_Y = 50;
	
	//フェロースクリプト
	public GameObject FelloObject;
	
	//フェロー起動
	public bool START_FELLO_STATE;

	//バナーの基本設定
	public AdBannerSetting m_BannerSetting;
	
	//バナー作成
	private bool BannerInitFlg;

	//ダイレクトタップID
	public string DIRECT_TAP_ID;
	private bool DirectTapPopFlg;

	/// <summary>
	/// Set only by the first Awake, and no later copy replaces it.
	/// </summary>
	static AdManager instance_ = null;
	public static AdManager instance {
		get {
			return instance_;
		}
	}
	
	void Awake () {

		//1台１つのバナー駆動だから
		//シーンを切り替えても、このオブジェクトを破棄しない
		if(null == instance){
			instance_ = this;
			DontDestroyOnLoad(gameObject);
			ADGUnitySDK.initADG();
			BannerInitFlg = true; // ADGUnitySDKのinitADG()を切り上げ時にバナー表示される仕様

			// Starts the DirectTap SDK once, with test mode off, alongside the banner init.
			new Starter(DIRECT_TAP_ID).SetTestMode(false).Start();
		}else{
			Destroy(gameObject);
			return;
		}
	}

	void Start(){
		//セットアップ
		// SetBannerPos shows the banner, so it runs first and the start setting decides last.
		SetBannerPos(m_BannerSetting.DEFFALT_AD_BANNER_X,m_BannerSetting.DEFFALT_AD_BANNER_Y);
		ShowAdBanner(m_BannerSetting.START_BANNER_VIEWFLG);
		SetFelloState(START_FELLO_STATE);
	}
	
	void Update () {	
	}
	
	//アドマネバナー表示 true = ON
	public void ShowAdBanner(bool _flg){
		if(_flg){
			Debug.Log("TRUE_VIEW");
			// Repeated true calls return early once the flag is set, so a visible banner is not
			// shown again.
			if(!BannerInitFlg){
				//バナー生成
				BannerInitFlg = true;
				ADGUnitySDK.showADG();
				ADGUnitySDK.resumeADG();
			}
		}else{
			Debug.Log("F_VIEW");
			if(BannerInitFlg){
				//バナー削除
				BannerInitFlg = false;
				ADGUnitySDK.pauseADG();
				ADGUnitySDK.hideADG();
			}
		}
	}
	
	//広告位置を決める
	public void SetBannerPos(Pos_X _posx,Pos_Y _posy){

		if(!BannerInitFlg){
			//バナー生成
			BannerInitFlg = true;
			ADGUnitySDK.showADG();
			ADGUnitySDK.resumeADG();
		}

		string[] locX = {"REFT","CENTER","RIGHT"};
		string[] locY = {"TOP","BOTTOM"};
		// The enum values index these arrays directly. Pos_X.RIGHT (2) picks "RIGHT" and
		// Pos_Y.BOTTOM (1) picks "BOTTOM", so the enum order and the array order must match.
		ADGUnitySDK.changeLocationADG(locX[(int)_posx],locY[(int)_posy]);

		Debug.Log("ScreenW_"+Screen.width+"  ScreenH_"+Screen.height);
		Debug.Log("ScreenRW_"+Screen.currentResolution.width+"  ScreenRH_"+Screen.currentResolution.height);


		ShowAdBanner(true);
	}
	
	//フェロー状態設定
	public void SetFelloState(bool _flg){FelloObject.SetActive(_flg);}
	
	/// <summary>
	/// If called while BannerInitFlg is false, pauses and hides the banner again. The msg argument
	/// is not used.
	/// </summary>
	private void ADGReceiveAd(string msg){
		if(!BannerInitFlg){
			Debug.Log("AAAAA");
			ADGUnitySDK.pauseADG();
			ADGUnitySDK.hideADG();
		}
	}

	//ダイレクトタップ設定
	//表示用アイコンサイズ(icon_size)、表示数(icon_num)、表示方向(icon_orientation)、飛び出しの位置(icon_pos)
	//ダイレクトタップ起動　パフレット 変更できるところ云々はココ http://developer.directtap.jp/_assets/files/plugin_unity.pdf
	public void SetDirectTap(bool flg,int icon_size=50,int icon_num=4,string icon_orientation="'horizontal'",string icon_pos="'bottom'" ){

		if(flg){
			// Dismiss runs before the new Icon is built, so the previous icon set is cleared
			// first.
			Icon.Dismiss();
			new Icon().SetIconSize(icon_size).SetIconNumber(icon_num).SetIconOrientation(icon_orientation).SetIconPosition(icon_pos).Show();
			DirectTapPopFlg=true;

		}else{
			Icon.Dismiss();
			DirectTapPopFlg=false;
		}
	}

	//ダイレクトタップ表示非表示
	public void MakeVisible(bool flg){
		Icon.MakeVisible(flg);
	}





	//広告表示位置 左右
	public enum Pos_X {
		REFT = 0,
		CENTER = 1,
		RIGHT = 2,
	}
	
	//広告表示位置 上下
	public enum Pos_Y{
		TOP = 0,
		BOTTOM = 1,
	}
	
	//アドマネのアクティビティ違い
	public enum ActivityType{
		MAIN =0 ,
		ADG =1 ,
	};
	
	
	//広告初期位置設定
	[System.Serializable]
	public class AdBannerSetting
	{
		public Pos_X DEFFALT_AD_BANNER_X;
		public Pos_Y DEFFALT_AD_BANNER_Y;
		public bool START_BANNER_VIEWFLG;
	}

}
