/*
 * One slot on the board that can hold an animal through a ColumnPositionItem (cpi). refresh shows
 * either the animal's name, icon and level or the "add" placeholder. It also plays a merge
 * animation when the event's index names this slot. updateOfTime accumulates frame time and, at
 * each GameTime interval, plays a rising coin label and credits curProduce. checkProduce sets that
 * amount and its text from the animal's data. setData must run before updateOfTime, hasAnimal or
 * getKey, because they call into cpi directly. The three inspector flags checked in Update trigger
 * test actions.
 */
using UnityEngine;
using System.Linq;

public class ViewColumnPosition : MonoBehaviour {

	public int position_index;
	public UILabel animal_name;
	public UISprite icon;
	public UILabel addcoin;
	/// <summary>
	/// This is the alpha passed to setAlpha when setAlphaFlag is toggled.
	/// </summary>
	public int value = 100;
	public Vector3 addCoinPosition = new Vector3();
	public int addCoinEffectMove = 80;
	public UILabel lv;
	public UISprite spr_lv;
	public UISprite add;
	public bool setAlphaFlag = false;
	public bool testUp;
	public bool test_add_gold;
	/*播放附着在开启金币移动的显示*/
	public float time_scale = 0.25f;
	/// <summary>
	/// These base durations are halved while ViewQuote.isDoubleGold is true.
	/// </summary>
	public float time_coin_move = 0.8f;
	/// <summary>
	/// Holds "0" until checkProduce copies the animal's per-tick output.
	/// </summary>
	public string curProduce = "0";

	public TweenPosition tp;
	public TweenScale ts;

	/// <summary>
	/// Seconds since the last production tick; initStartTime can preset it and resetTime zeroes it.
	/// </summary>
	public float cur_intervaltime = 0;
	public ColumnPositionItem cpi;

	
	// Use this for initialization
	void Start () {
		init ();
	}

	public void init(){
		addCoinPosition = addcoin.transform.position;
	}

	// Update is called once per frame
	void Update () {
		if (setAlphaFlag) {
			// Each flag is cleared before acting, so one toggle runs its action once.
			setAlphaFlag = false;
			setAlpha (true, value);
		}
		if (testUp) {
			testUp = false;
			testUpLogic ();
		}

		if( test_add_gold ){
			test_add_gold = false;
			testPlayerEffect ();
		}
	}

	public void setView( ViewColumnPosition item ){
		animal_name.text = item.animal_name.text;
		icon.spriteName = item.icon.spriteName ;
		lv.text = item.lv.text;
	}



	public void hideOfDrag(){
	}
	public void showOfDragOver(){
		checkProgress ();
	}
	public void checkProgress(){
	}
	public void setAlpha( bool yn = true, int value = 100){
		GzUnityTools.setAlpha (icon, yn, value);
		GzUnityTools.setAlpha (animal_name, yn, value);
		GzUnityTools.setAlpha (lv, yn, value);
	}


	public void show(){
		this.gameObject.SetActive (true);
	}
	public void hide(){
		this.gameObject.SetActive (false);
	}

	public void testUpLogic(){
		if (cpi != null) {
			// Moves the slot's animal to the next id.
			cpi.setAnimalID( cpi.animal_id +1);
			Debug.LogError("升级成功");
		}
	}

	public void clearData(){
		cpi.clearData ();
		icon.spriteName = "weizhi";
	}

	public long getKey(){
		return cpi.getAnimalID ();
	}

/////////////////////////////////
	public void updateOfTime(float deltaTime){
		cur_intervaltime += deltaTime;
		// The interval is subtracted rather than the counter being zeroed, so leftover time
		// carries over: with interval 1.0 and 1.3 accumulated, 0.3 remains. At most one tick fires
		// per call.
		if (cur_intervaltime > Singleton<GameTime>.Instance.cur_interval_time) {
			cur_intervaltime -= Singleton<GameTime>.Instance.cur_interval_time;
			updateLogic();
		}
	}

	public void updateLogic(){
		if (hasAnimal ()) {
			testPlayerEffect();
		}
	}
	public void playEffect(){
		GzSound.playAddCoinAudio ();
		addcoin.transform.localPosition = addCoinPosition;
		// The label tweens from its start position to addCoinEffectMove units above it.
		tp.from = addCoinPosition;
		tp.to = addCoinPosition;
		tp.to.y += addCoinEffectMove;
		tp.duration = getEffectDuration ();
		tp.ResetToBeginning ();
		// effectFinish hides the label once the rise completes.
		tp.SetOnFinished(new EventDelegate.Callback(effectFinish));
		
		ts.ResetToBeginning ();
		ts.duration = getEffectScaleTime ();
		
		addcoin.gameObject.SetActive (true);
		tp.PlayForward ();
		ts.PlayForward ();
		// The coins are credited when the effect starts, not when it finishes.
		addCoinLogic ();
	}

	public void testPlayerEffect(){
		playEffect ();
	}

	public void effectFinish(){
		addcoin.gameObject.SetActive (false);
	}

	/*计算金币显示的移动时间*/
	public float getEffectDuration(){
		float temp_time = time_coin_move;
		// For example, 0.8 becomes 0.4.
		if ( ViewQuote.isDoubleGold() ) {
			temp_time = temp_time / 2;
		}
		return temp_time;
	}

	public float getEffectScaleTime(){
		float temp_time = time_scale;
		if (ViewQuote.isDoubleGold ()) {
			temp_time = temp_time / 2;
		}
		return temp_time;
	}



	public bool canDrag(){
		// A slot with no data, or with data but no animal, cannot be dragged.
		if (cpi == null) {
			return false;
		} else {
			return cpi.hasAnimal ();
		}
	}

	public void setData( ColumnPositionItem _cpi ){
		cpi = _cpi;
	}

	/*清除操作的时候通过判断操作的位置*/
	public void refresh( GzEventParam param ){
		if (cpi == null) {
			hideContent();
		} else {
			showContent();
			AnimalDictItem temp_adi = cpi.getAnimalItem();
			if (temp_adi != null) {
				animal_name.text = temp_adi.ani_name;
				icon.spriteName = temp_adi.getSpriteName();
				lv.text = temp_adi.lv.ToString();
			} else { 
				// A cpi without an animal entry shows the same placeholder as a null cpi.
				hideContent();
			}
		}
		// Only the slot whose index matches the event's int parameter plays the merge animation.
		if( param != null && param.getParamOfInt() == position_index ){
			playComboAni();
		}
	}

	public void hideContent(){
		add.gameObject.SetActive (true);
		animal_name.gameObject.SetActive (false);
		icon.gameObject.SetActive (false);
		addcoin.gameObject.SetActive (false);
		lv.gameObject.SetActive (false);
		spr_lv.gameObject.SetActive (false);
	}
	public void showContent(){
		add.gameObject.SetActive (false);
		// The name label stays hidden even when an animal is shown.
		animal_name.gameObject.SetActive (false);
		icon.gameObject.SetActive (true);
		lv.gameObject.SetActive (true);
		spr_lv.gameObject.SetActive (true);
	}



	public void initStartTime( float value ){
		cur_intervaltime = value;
	}

	public bool hasAnimal(){
		return cpi.hasAnimal ();
	}

	public void resetTime(){
		cur_intervaltime = 0;
	}



	public void checkProduce(){
		if (cpi.getAnimalItem () != null) {
			curProduce = cpi.getAnimalItem ().getOneProduce ();
			addcoin.text = StringMath.getShowString (curProduce);
		}
	}

	/*增加卓上宠物的金币*/
	public void addCoinLogic(){
		CoinManager.Instance ().addGoldCoin (curProduce, false, true);
	}


	/////////////////////////////////
	public UISprite effect1;
	public UISprite effect2;
	public TweenPosition effectTP1;
	public TweenPosition effectTP2;
	public void playComboAni(){
		// 有特殊交互动画
		string temp_sprite_name = AnimalDictSystem.Instance ().getAnimalItemOfID ( this.cpi.animal_id - 1 ).getSpriteName ();
		effect1.spriteName = temp_sprite_name;
		effect2.spriteName = temp_sprite_name;
		
		icon.gameObject.SetActive (false);
		effectTP1.gameObject.SetActive (true);
		effectTP2.gameObject.SetActive (true);
		effectTP2.SetOnFinished(new EventDelegate.Callback(effectComboFinish));
		
		effectTP1.ResetToBeginning ();
		effectTP1.PlayForward ();
		effectTP2.ResetToBeginning ();
		effectTP2.PlayForward ();
	}
	
	public void effectComboFinish(){
		effectTP1.gameObject.SetActive (false);
		effectTP2.gameObject.SetActive(false);
		icon.gameObject.SetActive (true);
	}



}
