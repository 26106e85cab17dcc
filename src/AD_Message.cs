using UnityEngine;

/// <summary>
/// instance is set in Start, so the static text methods fail if called before this object has
/// started.
/// </summary>
public class AD_Message : MonoBehaviour {

    public static AD_Message instance;

    public UILabel lbl;

	// Use this for initialization
	void Start () {
        instance = this;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public static void setText(string text)
    {
        instance.lbl.text = text;
    }

    public static void appendText(string text)
    {
        instance.lbl.text += text;
    }

    public static void clearText()
    {
        instance.lbl.text = string.Empty;
    }
}
