/*
 * Sets the UIRoot maximum height to 1280 only when the aspect ratio is exactly 9:16, for example
 * 720x1280, and to 1536 otherwise.
 */
using UnityEngine;

public class TempScale : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		gameObject.GetComponent<UIRoot>().maximumHeight = 0;
		if (((float)Screen.width / Screen.height) == (9f / 16f)) {
			gameObject.GetComponent<UIRoot>().maximumHeight = 1280;
		} else {
			gameObject.GetComponent<UIRoot>().maximumHeight = 1536;
		}
	}
}
