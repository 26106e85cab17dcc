/*
 * Fills one coin-reward log row with its reward type, time and value.
 */
using UnityEngine;

public class UI_GetCatCoinItem : MonoBehaviour {
	public UILabel lbl_title;
	public UILabel lbl_time;
	public UILabel lbl_value; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void refresh(GetCatCoinItem item) {
		lbl_title.text = item.getRewardTypeOfString();
		lbl_time.text = item.getShowDateTime();
		// Positive values get a leading plus sign, while zero and negative values print as they
		// are: 5 shows "+5" and -3 shows "-3".
		if(item.getRewardValue() > 0) {
			lbl_value.text = "+" + item.getRewardValue();
		} else {
			lbl_value.text =string.Empty+ item.getRewardValue();
		}
	}
}
