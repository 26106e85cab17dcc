/*
 * Shows one cash-out option with its title and description, plus a first-charge badge whose sprite
 * depends on whether the first-charge flag is already set.
 */
using UnityEngine;

public class UI_CashItem : MonoBehaviour {

	public UILabel lbl_money;
	public UILabel lbl_desc;
	public GameObject btn_select;
	public GameObject btn_no_select;

	
	public UISprite firstCharge;
	public void init() {
		UIEventListener.Get(btn_select).onClick = btnLogic_select; 
	}
	void Start () {
		init();
	}
	public void btnLogic_select(GameObject obj) {
		
	}

	public void refresh(CashItem item) {
		lbl_desc.text = item.getDesc();
		lbl_money.text = item.getTitle();
	
		if(item.isfirst) {
			if(CashSystem.Instance().buyFirstFlag) {
				firstCharge.spriteName = "buy_over";
			}else {
				firstCharge.spriteName = "first_charge";
			} 
		}	


		// The badge shows only for first-charge options; other options keep whatever sprite name
		// the badge already had.
		firstCharge.gameObject.SetActive(item.isfirst);
	}

}
