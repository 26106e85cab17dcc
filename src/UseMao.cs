/*
 * Sizes and positions a UIWidget against the screen size held by ScreenData, according to the
 * MaoType in mvValue. Awake stretches a BoxCollider to the screen when onlyCollider is set, and
 * otherwise runs the layout once if awakeRun is set. Inspector flags rerun the layout, rerun init
 * or log anchor values on the next Update. The layout path goes reSetMaoValueLogic, checkMaoFull,
 * checkMaoFullNew, which reads the widget size and ScreenData and writes localPosition or
 * dimensions. The setters only change mvValue, so a new type takes effect on the next layout pass.
 */
using UnityEngine;

public class UseMao : MonoBehaviour {
	public bool runStart = true;
	public bool awakeRun = true;
	public MaoType mvValue;
	public int width;
	public int height;
	public bool printFlag;
	public bool checkFlag;
	public bool reSetMaoValue;
	public bool startRunLogic;
	public bool checkCollider;
	public int diffX;
	public int diffY;
	public int screenWidth;//很多时候 不会变化 宽
	private UIWidget tempWidget;
	public bool onlyCollider;

	void Awake(){
		// onlyCollider takes precedence over awakeRun, and the collider gets ScreenData's width
		// and height with zero depth.
		if(onlyCollider){
			BoxCollider bc = GetComponent<BoxCollider>();
			if(bc != null){
				bc.size = new Vector3(ScreenData.Instance().width,ScreenData.Instance().height,0f);
			}
		}else if(awakeRun){
			reSetMaoValueLogic ();
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each flag clears itself, so an inspector toggle acts once.
		if(printFlag){
			printFlag = false;
			Debug.LogError (tempWidget.topAnchor.rect);
			Debug.LogError (tempWidget.topAnchor.absolute);
			Debug.LogError (tempWidget.topAnchor.relative);
			Debug.LogError (tempWidget.bottomAnchor.relative);
			Debug.LogError (tempWidget.leftAnchor.relative);
			Debug.LogError (tempWidget.rightAnchor.relative);
		}
		if(checkFlag){
			checkFlag = false;
			init();
		}
		if(reSetMaoValue){
			reSetMaoValue = false;
			reSetMaoValueLogic();
		}
	}

	public UIWidget getWidget(){
		// Caches the UIWidget on first use; init refreshes this cache.
		if(tempWidget == null){
			tempWidget = GetComponent<UIWidget> ();
		}
		return tempWidget;
	}

	/**
	 * 开始初始化 毛玻璃内容 目前只定制 上下左右
	 * 
	 */
	public void init(){
		if(gameObject.name == "Bg"){
			Debug.Log ("当前是bg");
		}
		tempWidget = GetComponent<UIWidget> ();
		//防止 0.5f 用来做自适应 同比缩放类属性
		if(tempWidget.topAnchor.relative == 0.5f
			|| tempWidget.bottomAnchor.relative == 0.5f
			|| tempWidget.leftAnchor.relative == 0.5f
			|| tempWidget.rightAnchor.relative == 0.5f){
			Debug.LogError("存在0.5状态的居中类型 请检查得新置为 左右 上下类型 请不要写0.5f类型避免计算麻烦"+gameObject.name+":"+gameObject.transform.parent.name);
			Debug.LogError("存在0.5状态的居中类型 请检查得新置为 左右 上下类型 请不要写0.5f类型避免计算麻烦"+gameObject.name+":"+gameObject.transform.parent.name);
			Debug.LogError("存在0.5状态的居中类型 请检查得新置为 左右 上下类型 请不要写0.5f类型避免计算麻烦"+gameObject.name+":"+gameObject.transform.parent.name);
			Debug.LogError("存在0.5状态的居中类型 请检查得新置为 左右 上下类型 请不要写0.5f类型避免计算麻烦"+gameObject.name+":"+gameObject.transform.parent.name);
		}
		// When top and bottom share a relative anchor, both branches compute the same thing,
		// top.absolute minus bottom.absolute, so 100 and -50 give 150.
		if (tempWidget.topAnchor.relative == tempWidget.bottomAnchor.relative) {
			if(tempWidget.topAnchor.relative == 0){
				height = -(tempWidget.bottomAnchor.absolute -tempWidget.topAnchor.absolute);
			}else{
				height = -(tempWidget.bottomAnchor.absolute - tempWidget.topAnchor.absolute);
			}
		} else {
			if(tempWidget.topAnchor.relative == 0){
				// This reduces to top.absolute - bottom.absolute - Screen.height.
				height = -(Screen.height -tempWidget.topAnchor.absolute+tempWidget.bottomAnchor.absolute);
			}else{
				// This gives Screen.height + top.absolute - bottom.absolute.
				height = (Screen.height+ tempWidget.topAnchor.absolute)-tempWidget.bottomAnchor.absolute;
			}
		}

		// Width follows the same pattern: with equal relative anchors it is right.absolute minus
		// left.absolute, so -200 and 300 give 500.
		if (tempWidget.leftAnchor.relative == tempWidget.rightAnchor.relative) {
			if(tempWidget.leftAnchor.relative == 0){
				width = (tempWidget.rightAnchor.absolute -tempWidget.leftAnchor.absolute);
			}else{
				width = (tempWidget.rightAnchor.absolute - tempWidget.leftAnchor.absolute);
			}

		} else {
			if(tempWidget.leftAnchor.relative == 0){
				width = (Screen.width -tempWidget.leftAnchor.absolute+tempWidget.rightAnchor.absolute);
			}else{
				// This reduces to right.absolute - left.absolute - Screen.width.
				width = Screen.width -(Screen.width + tempWidget.leftAnchor.absolute) - (Screen.width-tempWidget.rightAnchor.absolute);
			}
		}
	}
	
	public void checkInit(){

	}
	/**
	 * 开始修正毛玻璃
	 * 
	 */
	public void reSetMaoValueLogic(){
		checkMaoFull ();
	}
	/**
	 * 两个是衍生类型
	 * 
	 */
	private void checkMaoLeftTop(){

	}
	
	/**
	 * 修正锚点信息
	 * 
	 */
	private void checkMaoFull(){
		checkMaoFullNew ();
	}

	private void checkMaoFullNew(){
		if(mvValue == MaoType.NONE){
			// NONE stretches the widget to ScreenData's max size plus 2, cast to int.
			getWidget().SetDimensions((int)ScreenData.Instance().getMaxWidth()+2,(int)(ScreenData.Instance().getMaxHeight()+2f));
		}else if(mvValue == MaoType.TOP_RIGHT){
			Vector3 v3 = new Vector3();
			// Positions are offsets from the parent's origin. With that origin at the screen
			// centre, half the screen minus half the widget puts the widget's edge on the screen
			// edge: height 1920, widget 200 and zero offsets give y = 860, top edge at 960.
			// DIFF_TOP and DIFF_LEFT push outward, diffX and diffY pull inward.
			v3.y = ScreenData.Instance().height/2-getWidget().height/2 + ScreenData.Instance().DIFF_TOP - diffY;
			v3.x = ScreenData.Instance().width/2-getWidget().width/2 + ScreenData.Instance().DIFF_LEFT - diffX;
			transform.localPosition = v3;
		}else if(mvValue == MaoType.TOP_LEFT){
			Vector3 v3 = new Vector3();
			v3.y = ScreenData.Instance().height/2-getWidget().height/2 - diffY+ ScreenData.Instance().DIFF_TOP;
			v3.x = -ScreenData.Instance().width/2 + getWidget().width/2+diffX - ScreenData.Instance().DIFF_LEFT;
			transform.localPosition = v3;
		}else if(mvValue == MaoType.TOP_FULL){
			Vector3 v3 = new Vector3();
			v3.y = ScreenData.Instance().height/2-getWidget().height/2 + ScreenData.Instance().DIFF_TOP;
			v3.x = 0;
			// Full-width bands span the screen plus DIFF_LEFT on each side plus 2, keep the
			// widget's height and centre x at 0.
			getWidget().SetDimensions(ScreenData.Instance().width + ScreenData.Instance().DIFF_LEFT * 2+2,getWidget().height);
			transform.localPosition = v3;
		}else if(mvValue == MaoType.BOTTOM_LEFT){
			Vector3 v3 = new Vector3();
			// BOTTOM_LEFT ignores diffY, while BOTTOM_RIGHT below applies it.
			v3.y = -ScreenData.Instance().height/2 + getWidget().height/2 - ScreenData.Instance().DIFF_TOP;
			v3.x = -ScreenData.Instance().width/2 + getWidget().width/2 + diffX - ScreenData.Instance().DIFF_LEFT;
			transform.localPosition = v3;
		}else if(mvValue == MaoType.BOTTOM_RIGHT){
			Vector3 v3 = new Vector3();
			v3.y = -ScreenData.Instance().height/2 + getWidget().height/2 + diffY- ScreenData.Instance().DIFF_TOP;
			v3.x = ScreenData.Instance().width/2 - getWidget().width/2 - diffX + ScreenData.Instance().DIFF_LEFT;
			transform.localPosition = v3;
		}else if(mvValue == MaoType.BOTTOM_FULL){
			Vector3 v3 = new Vector3();
			v3.y = -ScreenData.Instance().height/2 + getWidget().height/2 - ScreenData.Instance().DIFF_TOP;
			v3.x = 0;
			getWidget().SetDimensions(ScreenData.Instance().width + ScreenData.Instance().DIFF_LEFT * 2+2,getWidget().height);
			transform.localPosition = v3;
		}else if(mvValue == MaoType.COLLIDER_FULL){
			// Grows past the screen by DIFF_LEFT or DIFF_TOP on each side, plus 20.
			getWidget().SetDimensions(ScreenData.Instance().width + ScreenData.Instance().DIFF_LEFT * 2 + 20,ScreenData.Instance().height + ScreenData.Instance().DIFF_TOP * 2 + 20);
		}else if(mvValue == MaoType.TOP){
			Vector3 v3 = new Vector3();
			// TOP and BOTTOM use getMaxHeight instead of height plus DIFF_TOP, and keep the
			// current x.
			v3.y = ScreenData.Instance().getMaxHeight()/2-getWidget().height/2;
			v3.x = transform.localPosition.x;
			transform.localPosition = v3;
		}else if(mvValue == MaoType.BOTTOM){
			Vector3 v3 = new Vector3();
			v3.y = -ScreenData.Instance().getMaxHeight()/2 + getWidget().height/2 ;
			v3.x = transform.localPosition.x;
			transform.localPosition = v3;
		}else if(mvValue == MaoType.LEFT){
			Vector3 v3 = new Vector3();
			v3.y = transform.localPosition.y;
			// diffX is added twice, so diffX 10 moves the widget 20 units inward; RIGHT below
			// subtracts it twice.
			v3.x = -ScreenData.Instance().width/2 + getWidget().width/2 + diffX- ScreenData.Instance().DIFF_LEFT + diffX;
			transform.localPosition = v3;
		}else if(mvValue == MaoType.RIGHT){
			Vector3 v3 = new Vector3();
			v3.y = transform.localPosition.y;
			v3.x = ScreenData.Instance().width/2 - getWidget().width/2 - diffX+ ScreenData.Instance().DIFF_LEFT - diffX;
			transform.localPosition = v3;
		}else if(mvValue == MaoType.FIT){
			//寻找比例 进行缩放
			float maoValue = (float)getWidget().width / (float)getWidget().height;
			float instanceValue = (float)ScreenData.Instance().width / (float)ScreenData.Instance().height;
			// Compares the width-to-height ratios of screen and widget; the chosen branch fixes
			// one side from ScreenData and derives the other at a 2500:1440 ratio.
			if(instanceValue >= maoValue){//如果实例高些 暗示当前是以 高近行缩放
				float newInstanceWidth = 1080f / ScreenData.Instance().height * ScreenData.Instance().width;
				int newInstanceHeight = Mathf.FloorToInt(newInstanceWidth/2500f * 1440f);
				getWidget().SetDimensions((int) newInstanceWidth,newInstanceHeight);
			}else{
				// Example: a 1080x1920 screen and a 2500x1440 widget take this branch (0.5625 <
				// 1.74). Height is 1920/1080*1920 = 3413.33 and width is floor(3413.33/1440*2500)
				// = 5925, so the widget becomes 5925x3413.
				float newInstanceHeight = 1920f / ScreenData.Instance().width * ScreenData.Instance().height;
				int newInstanceWidth = Mathf.FloorToInt(newInstanceHeight / 1440f * 2500f);
				getWidget().SetDimensions(newInstanceWidth,(int)newInstanceHeight);
			}
		}else if(mvValue == MaoType.CenterFull){
			// CenterFull only widens the widget to screen width plus 2, leaving height and
			// position alone.
			getWidget().SetDimensions(ScreenData.Instance().width + 2,getWidget().height);
		}else{
			// Reached by any value not listed above, including out-of-range ints from
			// setMvValueOfInt.
			Debug.LogError("错误的类型"+mvValue + ":" + gameObject.name);
		}
	}

	private void checkMaoFullOld(){
		MaoData md = new MaoData ();
		md.maotype = mvValue;
		md.SetWidget (getWidget (), width, height,diffX,diffY);
	}

	private void runCollider(){
		tempWidget.ResizeCollider ();
	}

	public void setLeft(){
		mvValue = MaoType.LEFT;
	}
	public void setRight(){
		mvValue = MaoType.RIGHT;
	}


	public void setTopLeft(){
		mvValue = MaoType.TOP_LEFT;
	}
	public void setTopRight(){
		mvValue = MaoType.TOP_RIGHT;
	}

	public void setBottomLeft(){
		mvValue = MaoType.BOTTOM_LEFT;
	}
	public void setBottomRight(){
		mvValue = MaoType.BOTTOM_RIGHT;
	}

	public void setMvValueOfInt(int _value){
		// There is no range check here: the cast accepts any int, and undefined values reach the
		// error log on the next layout pass.
		mvValue = (MaoType)_value;
	}

	public void setMvValueOfEnum(MaoType _value){
		mvValue = _value;
	}
}
