/*
 * Builds a row of effect objects cloned from a template and animates them from the top of the
 * screen down past the bottom, each with a random delay and duration. Inspector flags polled in
 * Update run init, begin and clear. init must run before begin, because begin only animates
 * entries already in allEffect.
 */
using UnityEngine;
using System.Collections.Generic;

public class AccEffect : MonoBehaviour {
	public TweenPosition res;
	public List<TweenPosition> allEffect = new List<TweenPosition>();

	public int count = 50;

	public GameObject list;

	public float oneWidth;

	public bool Finit;
	public bool Frun;
	public bool Fstop;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Finit) {
			Finit = false;
			init ();
		}
		if (Frun) {
			Frun = false;
			begin ();
		}
		// Fstop is never reset, so clear runs every frame while it stays set, keeping every effect
		// hidden.
		if (Fstop) {			
			clear ();
		}
	}

	public void init(){
		StringBuffer sb = new StringBuffer ();
		sb.append ("初始化加速特效功能");
		float w = ScreenData.Instance ().getMaxWidth ();
		// Column spacing: a width of 1000 with count 50 gives 1000/50 + 1 = 21.
		oneWidth = w / (count * 1.0f) + 1;
		sb.append ("共需要初始化" + count);	
		for (int i = 0; i < count; i ++) {
			GameObject go = NGUITools.AddChild (list,res.gameObject);
			go.name = "effect" + i;
			allEffect.Add ( go.GetComponent<TweenPosition>());
			sb.append ("第" + i + "个的名字是" + go.name);
		}

		this.gameObject.SetActive (true);
	}

	public void clear(){
		for (int i = 0; i < allEffect.Count; i ++) {
			allEffect [i].gameObject.SetActive (false);
		}
	}

	public void begin(){
		Debug.Log ("开始加速特效");
		StringBuffer sb = new StringBuffer ();
		sb.append ("开始加速特效");
		TweenPosition tp;
		float starty = 0;
		float x;
		for (int i = 0; i < allEffect.Count; i ++) {
			tp = allEffect [i];
			tp.gameObject.transform.localPosition = new Vector3 (0, -100);
			sb.append ("第" + i + "个坐标是" + tp.gameObject.transform.localPosition.ToString ());
			starty = 0;
			// Columns start 30 units right of the left edge (-width/2). With width 1000, oneWidth
			// 21 and i = 2, this gives 42 + 30 - 500 = -428.
			x = oneWidth * i + 30 - ScreenData.Instance ().getMaxWidth () / 2f;
			tp.from = new Vector3 (x, starty, 0);

			// The target lies one full screen height plus 50 below the start y of 0.
			starty = -(ScreenData.Instance ().getMaxHeight () + 50f);
			x = oneWidth * i + 30 - ScreenData.Instance ().getMaxWidth () / 2f;
			tp.to = new Vector3 (x , starty, 0);
			sb.append ("初始位置是" + tp.to.ToString ());

			// The duration works out to between 2.5 and 3.4 seconds.
			tp.delay = GzUnityTools.r.Next (50) / 10.0f;// 0-5秒 的随机数
			tp.duration = 3.0f + (GzUnityTools.r.Next (10) * 0.1f - 0.5f);
			tp.gameObject.SetActive (true);
		}
		Debug.LogError (sb.getMessage ());
	}
}
