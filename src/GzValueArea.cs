using UnityEngine;

/// <summary>
/// Has no behaviour of its own. Adding the component only marks an object.
/// </summary>
public class GzValueArea : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
