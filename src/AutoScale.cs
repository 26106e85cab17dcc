using UnityEngine;

public class AutoScale : MonoBehaviour {

	public bool scaleW;
	public bool scaleH;

	public bool beRun;
	public bool lockScale;

	// Use this for initialization
	void Awake () {
		autoScale ();
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Scales only the chosen axes by the screen factor. Both axes use the height factor.
	/// </summary>
	public void autoScale(){
		// beRun makes scaling happen once, so later calls never multiply the scale again.
		if (beRun) {
			return;
		}
		beRun = true;
		Vector3 v3 = transform.localScale;
		if (scaleH) {
			v3.y *= ScreenData.Instance ().getHeightTrueScale ();
		}
		if (scaleW) {
			v3.x *= ScreenData.Instance ().getHeightTrueScale ();
		}
		transform.localScale = v3;
	}
}
