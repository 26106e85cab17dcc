/*
 * Registers the Camera on this object with the CameraManager singleton at Start, in the slot
 * chosen by cameraType.
 */
using UnityEngine;

public class CameraItem : MonoBehaviour {
	public CameraType cameraType;
	// Use this for initialization
	public void Start () {
		// Any other cameraType value leaves both camera slots untouched.
		switch(cameraType){
			case CameraType.T_Main3D:
				CameraManager.Instance.main3DCamera = GetComponent<Camera>();
				break;
			case CameraType.T_MainUI:
				CameraManager.Instance.mainUICamera = GetComponent<Camera>();
				break;
		}
	}
}
