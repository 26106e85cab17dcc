using UnityEngine;

public class TestJsonMono : MonoBehaviour {
	
	public bool save;
	public bool load;

	public TestJson tj = new TestJson();
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (save) {
			save = false;
			tj.save ();
			tj.getMessage ();
		}
		if (load) {
			load = false;
			// load replaces tj and may return null, so getMessage is guarded.
			tj = TestJson.load ();
			if (tj != null) {
				tj.getMessage ();
			}
		}
	}
}
