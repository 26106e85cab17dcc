using UnityEngine;

public class UI_TakeCashItem : MonoBehaviour {
	public UILabel lbl_sta;
	public UILabel lbl_time1;
	public UILabel lbl_time2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Pending entries show the queue text in the second time label. Completed entries show the
	/// time received there.
	/// </summary>
	public void refresh(Protocol_Data_TakeCashItem item,bool isExchangeing) {
		if(isExchangeing ) {
			lbl_time2.text = item.getQueuingStr();
		} else {
			lbl_time2.text = item.getGetTime();
		}
		lbl_sta.text = item.getMessage(); 		
		lbl_time1.text = item.getExchangeTime();
	}
}
