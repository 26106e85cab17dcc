using UnityEngine;

public class GzAnchorNew : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Runs only once at start. Update does nothing.
		ScreenData.Instance ().getMessage ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
