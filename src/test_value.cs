using UnityEngine;

public class test_value : MonoBehaviour {

	public bool mult;
	public bool dev;

	public string value1 = "123";
	public string value2 = "107";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Inspector flags act as one-shot triggers and are cleared before the work.
		if (mult) {
			mult = false;
			value1 = StringMath.Multiply (value1, value2);
			value1 = StringMath.Divide (value1, "100");
		}

		if (dev) {
			dev = false;
			value1 = StringMath.Divide (value1, value2);
		}
	}
}
