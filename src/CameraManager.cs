using UnityEngine;

/// <summary>
/// Holds the main UI and 3D cameras, filled in by CameraItem.
/// </summary>
public class CameraManager : Singleton<CameraManager> {
	
	public const int CT_MAIN_UI = 0;
	public const int CT_MAIN_3D = 1;
	public Camera mainUICamera;//主ui相机
	public Camera main3DCamera;//主3d相机

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
