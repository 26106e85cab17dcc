/*
 * Reward popup that offers a reward ad for coin or cat rewards. An E_SHOW_DOUBLE_REWARD event must
 * carry an AD_Param, because it is cast directly. getDoubleLogic keeps that param as curReward,
 * picks the icon and texts from its ad type and coin-get type, and opens the panel. Both the get
 * button and the look button pass curReward to the reward ad, and the close button reports step
 * two without an ad. Opening shows a banner ad and closing destroys it.
 */
using UnityEngine;

public class UI_DoubleReward : MonoBehaviour ,GzEventInterface,ABS_UI ,ABS_AD_UI{
	public float curTime;
	
	public UISprite spr_mainCoinTypeIcon;
	public UISprite spr_mainAniIcon;
	public UILabel lbl_main_content;
	public UISprite spr_coin_light;
	public UISprite spr_ani_light;
	public GameObject btn_close;
	public UISprite btn_get;
	public UILabel lbl_btn_double;
	public UILabel lbl_time;
	public UILabel lbl_self_cat;
	public int maxTime = 3;
	public AD_Param curReward;

	public GameObject lookBtn;

	public GzAdEventSta adEvent;

	public GzEventSystem eventSystem = new GzEventSystem ();

	private void Start () {
	}

	private void Update () {
		curTime += Time.deltaTime;
		// Same countdown as the level-doubling popup. The close button appears only after more
		// than maxTime seconds, and the label shows the remaining seconds rounded up.
		if(curTime > maxTime){
			if(btn_close.activeSelf){
				return;
			}
			btn_close.SetActive (true);
			lbl_time.gameObject.SetActive (false);
		}else{
			lbl_time.text = ((int)(maxTime - curTime) + 1 )+ "";
		}
	}

	public void init(){
		eventSystem.addEvent(GzEventConstant.E_SHOW_DOUBLE_REWARD,this);
		UIEventListener.Get (btn_close.gameObject).onClick = btn_closeLogic;
		UIEventListener.Get (btn_get.gameObject).onClick = btn_getLogic;
		UIEventListener.Get (lookBtn).onClick = btn_lookLogic;
		maxTime = GameConfig.GetAD_WaitTime ();
		adEvent = new GzAdEventSta (GetType ().ToString ());
	}

	public void gzEventListener(int key,GzEventParam eventParam = null){
		switch(key){
		case GzEventConstant.E_SHOW_DOUBLE_REWARD:
			getDoubleLogic((AD_Param)eventParam);
			break;
		}
	}

	public void getDoubleLogic(AD_Param param){
		Debug.LogError ("接收到获得金币逻辑");
		curReward = param;
		spr_mainCoinTypeIcon.gameObject.SetActive (false);
		spr_mainAniIcon.gameObject.SetActive (false);
		if(param.ad_type == GameConstant.AD_T_GOLD){
			// Coins from buying an animal are offered as a watch-to-receive reward, and other coin
			// rewards as doubling. Both show the amount through StringMath.getShowString.
			if(param.coin_get_type == GameConstant.CGT_BUY_ANIMAL){
				spr_mainCoinTypeIcon.spriteName = "icon_big_gold";
				lbl_btn_double.text = "看视频领取"+GameConstant.STR_GAME_COIN_NAME;
				spr_mainCoinTypeIcon.gameObject.SetActive (true);
				lbl_main_content.text = "看视频+" + StringMath.getShowString (param.getParamOfString()) + GameConstant.STR_GAME_COIN_NAME;
			}else{
				spr_mainCoinTypeIcon.spriteName = "icon_big_gold";
				lbl_btn_double.text = GameConstant.STR_GAME_COIN_NAME+ "翻倍";
				spr_mainCoinTypeIcon.gameObject.SetActive (true);
				lbl_main_content.text = "恭喜获得" + StringMath.getShowString (param.getParamOfString()) + GameConstant.STR_GAME_COIN_NAME;
			}

		}else if(param.ad_type == GameConstant.AD_T_CAT){
			if(param.coin_get_type == GameConstant.CGT_UP_LV){
				// Level-up cat rewards show the sprite of the highest-level animal in
				// AnimalVarSystem, using the separate animal icon. Other cat rewards use the
				// generic cat icon.
				spr_mainAniIcon.spriteName = AnimalVarSystem.Instance().getMaxLvAnimalVarItem().getDictItem().getSpriteName();
				spr_mainAniIcon.gameObject.SetActive (true);
			}else{
				spr_mainCoinTypeIcon.spriteName = "icon_big_cat";
				spr_mainCoinTypeIcon.gameObject.SetActive (true);
			}
			lbl_btn_double.text = GameConstant.STR_CAT_COIN_NAME + "翻倍";
			lbl_main_content.text = "恭喜获得" + param.getParamOfInt () +GameConstant.STR_CAT_COIN_NAME;
		}else{
//			阅读
		}

		spr_mainCoinTypeIcon.MakePixelPerfect ();
		lbl_self_cat.text = CoinManager.Instance().cat_coin +"";
		// The label starts at 3 whatever maxTime is; Update overwrites it on the next frame.
		lbl_time.text = 3.ToString ();
		lbl_time.gameObject.SetActive (true);
		btn_close.SetActive (false);
		UIManager.Instance().openUI(this);
	}

	public void openUI(){
		adEvent.clearFail ();
		gameObject.SetActive (true);
		curTime = 0;
		btn_close.SetActive (false);
		showBannerAD ();
	}

	private void btn_closeLogic(GameObject go){
		Singleton<GameServerData>.Instance.setAddCoinValueOfSetp2OfNoAD ();
		UIManager.Instance().closeUI(this,true,true);
	}

	public void closeUI(){
		gameObject.SetActive (false);
		GameAD.destroyBannerAD ();
	}

	public void btn_lookLogic(GameObject go){
		showAD (1);
	}

	public void btn_getLogic(GameObject go){
		showAD (0);
	}

	public void showAD(int showType = 0){
		//向激励广告传递信息
		adEvent.setClickAdVideo ();
		ReturnData rd = GameAD.CanShowRewardAD(showTips: true);
		if(showType == 1){
			// The look button sets isMistake on the shared curReward object before the ad check.
			// The flag therefore stays set for any later showAD on the same reward.
			curReward.isMistake = true;
		}
		if(rd.isSuccess()){
			GameAD.ShowRewardAD(curReward);
		}else{
			adEvent.setIsFail(rd);
		}


	}

	public void showBannerAD(){

		GameAD.ShowBannerAD ();
	}

	public void reShow(){
	}


	public void adOver (){
		UIManager.Instance ().closeUI(null , setViewClickEnable:true , runReShow : true);
	}

}
