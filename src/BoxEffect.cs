/*
 * Moves a clickable box sprite in a zigzag from just past the left screen edge to just past the
 * right one. The pass repeats each time the box leaves the screen or is clicked, as long as the
 * run cap and the game data check allow it. init must be called first to place the markers, hook
 * the click handler and reset. Update moves the box only while run is set, and play starts each
 * pass.
 */
using UnityEngine;

public class BoxEffect : MonoBehaviour {
	public GameObject startP;
	public GameObject endP;

	public UISprite effectObject;

	public int maxH = 10;
	public bool isUp = true;

	public int curH;
	public float moveSpeedX = 50f;
	public float moveSpeedY = 30f;

	public bool run;
	public float waitTime;
	public float maxWaitTime;

	public int runCount;
	public int MAX_RUN_COUNT = 9999;
	// Use this for initialization
	void Start () {
		
	}

	public void init ()
	{
		// The start and end markers sit half a sprite width beyond each screen edge, so the box
		// enters and leaves fully off-screen.
		startP.transform.localPosition = new Vector3 (-GzScene.ScreenWidth/2 - (effectObject.width/2), 0, 0);
		endP.transform.localPosition = new Vector3 (GzScene.ScreenWidth/2 + (effectObject.width/2), 0, 0);

		UIEventListener.Get (effectObject.gameObject).onClick = onClickLogic;

		reSet ();
	}
	
	// Update is called once per frame
	void Update () {
		if (run) {
			effectUpdateLogic ();
		}
	}

	public void reSet(){
		effectObject.transform.localPosition = startP.transform.localPosition;
		isUp = true;
		run = false;
	}

	public void effectUpdateLogic(){
		float delMoveX = moveSpeedX * Time.deltaTime;
		float delMoveY = moveSpeedY * Time.deltaTime;

		Vector3 v3 = effectObject.transform.localPosition;
		if (isUp) {
			v3.x += delMoveX;
			v3.y += delMoveY;
			// The box bounces within ±maxH of the start y. With moveSpeedY 30 and maxH 10, one
			// top-to-bottom swing of 20 units takes about 0.67 s.
			if (v3.y >= (startP.transform.localPosition.y + maxH) ) {
				isUp = false;
			}
		} else {
			v3.x += delMoveX;
			v3.y -= delMoveY;
			if (v3.y <= (startP.transform.localPosition.y - maxH) ) {
				isUp = true;
			}
		}
		effectObject.transform.localPosition = v3;

		// Reaching the end marker stops the pass, and runOver calls play to start the next one.
		if (effectObject.transform.localPosition.x >= endP.transform.localPosition.x) {
			run = false;
			runOver ();
		}
	}

	public void play(){
		reSet ();

		// Once the cap is reached, play leaves the box parked at the start with run false.
		if (runCount >= MAX_RUN_COUNT) {
			return;
		}

		// runCount only grows when a pass actually starts.
		if (GameVarOtherData.Instance ().canShowFlyBox()) {
			run = true;
			runCount ++;
		} else {
			return;
		}
	}

	public void runOver(){
		// 成功行驶出屏幕
		play();
	}

	public void onClickLogic(GameObject go){
		StringBuffer sb = new StringBuffer ();
		sb.append ("点击宝箱");

		GameFlyBoxDictItem item = GameVarOtherData.Instance ().getCurFlyBoxItem ();
		sb.append (GameVarOtherData.Instance ().curOpenFlyBox + " : " + GameFlyBoxDictSystem.Instance ().size ());
		sb.append ("item == null " + (item == null));
		Debug.LogError (sb.getMessage());
		Singleton<GameLogic>.Instance.GetReward (item.getReward (), GameConstant.CGT_BOX, true, null);

		GameVarOtherData.Instance ().addShowFlyBoxCount ();
		GzEventManager.Instance ().triggerTaskEvent (GameTaskConstant.TTS_OPEN_BOX);

		// This reset is repeated inside play, which showGetResUI calls.
		reSet ();
		showGetResUI ();

		ABS_SYRODOR_TK.TKEvent ("TK_CLICK_FLY_BOX");
	}

	public void showGetResUI(){
		Debug.LogError ("显示获得资源");

		// 飞宝箱一直循环
		play ();
	}
}
