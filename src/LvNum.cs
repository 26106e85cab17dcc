using UnityEngine;

public class LvNum : MonoBehaviour {
	public UISprite lv1;
	public UISprite lv2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setValue(int lv){
		// Sprite names are digit strings, so 47 uses "4" and "7". Above 99 the tens part grows, so
		// 123 asks for "12".
		if (lv >= 10) {
			lv1.spriteName = ((lv - (lv%10)) / 10) + "";
			lv2.spriteName = (lv%10)+"";

			lv1.gameObject.SetActive (true);
			lv2.gameObject.SetActive (true);
		} else {
			lv1.spriteName = lv+"";
			lv1.gameObject.SetActive (true);
			lv2.gameObject.SetActive (false);
		}
	}
}
