/*
 * Each frame, keeps this object's local y between minValue and maxValue. When a clamp happens, it
 * sets the panel's clip offset to the negated y so the clipped area follows the position.
 */
using UnityEngine;

public class LockPanel : MonoBehaviour
{
	public UIPanel panel;

	public int maxValue;
	public int minValue = -1680 + 72;  // -1680 + 72
	// Use this for initialization
	void Start ()
	{
		if (panel == null)
			panel = GetComponent<UIPanel> ();
	}
	// Update is called once per frame
	void Update ()
	{
		if (panel != null) {
			check ();
		}
	}

	public bool check ()
	{
		bool clamped = false;

		Vector3 v3 = transform.localPosition;
		if (v3.y > maxValue) {
			v3.y = maxValue;
			clamped = true;
		} else if (v3.y <= minValue) {
			v3.y = minValue;
			clamped = true;
		}

		if (clamped) {
			transform.localPosition = v3;
			// With minValue -1608, the clip offset becomes (0, 1608).
			Vector2 v2 = new Vector2 (0f, -v3.y);
			panel.clipOffset = v2;
		}
		return clamped;
	}

	public string getMessage ()
	{
		StringBuffer sb = new StringBuffer ();
		Vector3 v3 = transform.localPosition;
		sb.append (v3.y);
		if (v3.y > maxValue) {
			sb.append ("超出最大值 ");
		} else if (v3.y <= minValue) {
			sb.append ("超出最小值");
		}
		return sb.getMessage ();
	}
}
