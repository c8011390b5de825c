/*
 * Drags an object vertically with the mouse and lets it coast and spring back within limits. Each
 * frame, Update reads the limits from optional marker objects and routes button down, held and up
 * to the handlers. It then adds accele to the tracked y and writes that y to the scroll object,
 * keeping its x and z. While the button is held, accele follows pointer motion. After release it
 * decays, and if y lies past a limit it is replaced by a pull toward that limit. A long drag sends
 * Message_Disable to rootObject, and this is undone only when the scroll comes to rest.
 */
using UnityEngine;

public class VerticalScroll : MonoBehaviour
{
	private const float RAYCAST_AXIS_DISTANCE = 10000.0f;

	public Camera cameraObject;
	
	public float startPositionY;
	public float endPositionY;
	
	public GameObject startPositionObject;
	public GameObject endPositionObject;
	
	public GameObject rootObject;
	private float totalDiff;
	private bool lockFlg;
	
	private float initEndPositionY_;
	public float initEndPositionY { get {return initEndPositionY_;} }	// スクロールする最大Y座標

	public GameObject scroll;
	public GameObject hitPlane;

	protected Vector3 startPosition;
	protected Vector3 prevPosition;

	protected bool clickDownFlg;
	
	public bool scroll_on = true;
	
	public float ON_BUTTON_ENABLE_DRAG_DISTANCE = 10.0f;	// ボタンに対処可能なドラッグスクロールの最大移動量

	protected float dragDistance;
	
	private float accele;			// MEMO:	慣性で使用する減速値
	private Vector3 scrollPosition;

	protected Vector3 justPosition;		//ドラッグ中 or 慣性移動中に指を離す、の判定がマウスボタンアップよりも先に呼ばれてしまうので
										//マウスボタンアップ時にはこの値が入っている。フレームレートの都合上、正確な値とはずれている。
	
	public virtual void Awake()
	{
	}

	public void Start()
	{
		startPosition  = new Vector3();
		prevPosition   = new Vector3();
		scrollPosition = new Vector3();
		
		scrollPosition = scroll.transform.position;
		
		accele = 0;

		// Keeps the end limit as it was at start, because Update may later overwrite endPositionY
		// from endPositionObject.
		initEndPositionY_ = endPositionY;		// スクロールゲージ制約用
	}

	/// <summary>Sent once per frame.</summary>
	public void Update()
	{
		if (null != startPositionObject) {
			if (startPositionY != startPositionObject.transform.position.y) {
				startPositionY = startPositionObject.transform.position.y;
			}
		}
		if (null != endPositionObject) {
			if (endPositionY != endPositionObject.transform.position.y) {
				endPositionY = endPositionObject.transform.position.y;
			}
		}

		if (Input.GetMouseButtonDown(0)) {
			this.MouseButtonDown();
		}            
		else if (Input.GetMouseButton(0)){
			this.MouseButton();
		}
		else if (Input.GetMouseButtonUp(0)){
			this.MouseButtonUp();
		}
		
		// memo:			慣性
		scrollPosition.y += accele;
		
		// Only after release, one seventh of the overshoot becomes the speed back. For example,
		// with start 0 and y at -14, accele is 2, so the object returns in shrinking steps.
		if (!clickDownFlg) {
			if (startPositionY > scrollPosition.y) {		// START地点より順行で進んだ時
				accele = (startPositionY - scrollPosition.y)/7;
			}
			else if (endPositionY < scrollPosition.y) { 	// END地点より逆行で進んだ時
				accele = (scrollPosition.y - endPositionY)/-7;
			}
		}
		
		if (!clickDownFlg) {
			// Speed shrinks each frame by a 3*deltaTime share of itself. Once it falls within 0.5
			// it snaps to zero, and only then is rootObject unlocked.
			if (accele > 0.5f  || accele < -0.5f) {
				accele += (0 - accele) * 3 * Time.deltaTime;  // 慣性っぽく見える速度まで減速していく
			} else {
				// ドラッグ勢いによって親ゲームオブジェクトをロックしている場合、ここで解除
				if (lockFlg && null != rootObject) {
					rootObject.SendMessage("Message_Disable", false);
					lockFlg = false;
					
					totalDiff = 0;
				}
				accele = 0;
			}
		}
		
		scrollPosition.x = scroll.transform.position.x;
		scrollPosition.z = scroll.transform.position.z;
		scroll.transform.position = new Vector3(scrollPosition.x, scrollPosition.y, scrollPosition.z);		// Z軸方向は変化させない
	}

	/// <summary>Called when the mouse button is pressed.</summary>
	private void MouseButtonDown()
	{
		if (!scroll_on) {
			return;
		}
		
		if (disable) {
			return;
		}

		if (null == hitPlane) {
			return;
		}
		
		dragDistance = 0;
		startPosition = prevPosition = Input.mousePosition;
		clickDownFlg = true;
	}
	
	/// <summary>Called while the mouse button is held.</summary>
	private void MouseButton()
	{
		if (!scroll_on) {
			return;
		}
		
		if (disable) {
			return;
		}

		// memo: スクロール処理
		
		Vector3 mousePosition = Input.mousePosition;
		dragDistance = Mathf.Abs(mousePosition.y - startPosition.y);
		
		if (clickDownFlg) {
			dragDistance = Mathf.Abs(mousePosition.y - startPosition.y);
			float diff = mousePosition.y - prevPosition.y;

			// Pointer travel in pixels, divided by 7, becomes this frame's motion. For example, a
			// 14-pixel move adds 2 to y later in the same Update.
			accele  = diff / 7;

			totalDiff += diff;
			if (null != rootObject && !lockFlg) {
				// Once the drag totals more than 50 pixels either way since the last unlock,
				// rootObject is told to disable, and this happens only once until unlocked.
				if (50 < totalDiff ||
					-50 > totalDiff) {

					rootObject.SendMessage("Message_Disable", true);
					lockFlg = true;
				}
			}
			
			prevPosition =mousePosition;
		}
		
		justPosition = Input.mousePosition;	// マウスボタンアップよりも早く呼ばれてしまうので。
	}

	/// <summary>Called when the mouse button is released.</summary>
	private void MouseButtonUp()
	{
		clickDownFlg = false;
	}
	
	public void ResetPosition()
	{
		scrollPosition = new Vector3();
		accele = 0;
	}
	
///	<summary>	ボタンクリックへの対応判定	</summary>
	private bool checkOnButton()
	{
		// True when the drag stayed under the threshold; for example, 6 pixels with the default 10
		// counts as a press.
		return ON_BUTTON_ENABLE_DRAG_DISTANCE > dragDistance;
	}
	
	bool disable_raycast;

	public bool disable {
		get {
			return disable_raycast;
		}
		set {
			disable_raycast = value;
		}
	}

	private void Message_Disable(bool _disableFlg)
	{
		lockFlg = false;
		MouseButtonUp();

		disable = _disableFlg;
	}
	
	private void Init()
	{
		startPosition  = new Vector3();
		prevPosition   = new Vector3();
		scrollPosition = new Vector3();
		
		scrollPosition = scroll.transform.position;
		
		accele = 0;
	}
}
