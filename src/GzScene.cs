using UnityEngine;

public class GzScene: MonoBehaviour
{
    public static int ScreenWidth;
    public static int ScreenHeight;

    public bool updateLogic;

    /// <summary>
    /// Called from Awake, Start and optionally every frame. The static size is then set as early as
    /// possible, and it tracks size changes only while updateLogic is true.
    /// </summary>
    public void Awake()
    {
        init();
    }

	// Use this for initialization
	void Start () {
        init();
    }
	
	// Update is called once per frame
	void Update ()
	{
        if (updateLogic)
        {
            init();
        }
    }

    public void init()
    {
        ScreenWidth = Screen.width;
        ScreenHeight = Screen.height;
    }
}
