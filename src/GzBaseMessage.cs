/*
 * Shows the app version and the ABS_SYRODOR_TK.getChannelID() result in a label.
 */
using UnityEngine;

public class GzBaseMessage : MonoBehaviour {

	public UILabel lbl_var;

	// Use this for initialization
	public void Start () {
		lbl_var.text = Application.version + " : " + ABS_SYRODOR_TK.getChannelID ();
	}	
}
