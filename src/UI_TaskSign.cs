/*
 * Shows one sign-in reward with its task name, coin icon and value, displaying either the reward
 * or a status sprite.
 */
using UnityEngine;

public class UI_TaskSign : MonoBehaviour {
	public UILabel taskName;
	public UISprite coin_type;
	public UILabel coin_value;
	
	public UISprite spr_sign_sta;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void refresh(GameTaskVarItem item) {
		GameTaskDictItem dItem = item.getDictItem();
		taskName.text = dItem.task_name;


		coin_type.spriteName = dItem.getCoinSpriteName();


		coin_value.text = dItem.getShowRewardValue() ;

		// When the item can be signed, the reward icon and value show and the status sprite hides;
		// otherwise it is the other way round.
		if(item.canSign()) {
			coin_type.gameObject.SetActive(true);
			coin_value.gameObject.SetActive(true);
			spr_sign_sta.gameObject.SetActive(false);
		}else {
			coin_type.gameObject.SetActive(false);
			coin_value.gameObject.SetActive(false);
			spr_sign_sta.gameObject.SetActive(true);
		}
	}

}
