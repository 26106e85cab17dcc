/*
 * Places the camera rig from the current camera settings whenever Refresh is called. Awake stores
 * the component as the static instance, so Refresh needs that Awake and
 * GameSettingManager.Instance() to have run, and needs both objects assigned.
 */
using UnityEngine;

public class GameSettingOfCamera : MonoBehaviour {


    private static GameSettingOfCamera _instance;
    public static GameSettingOfCamera Instance { get { return _instance; } }

    public GameObject midP;
    public GameObject curCamera;

    public void Awake()
    {
        _instance = this;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public static void Refresh()
    {
        Vector3 cameraP = new Vector3(0f, 0f, GameSettingManager.getFloatOfCurValue(GameSettingConstant.FT_CAMERA_FAR));
        Instance.curCamera.transform.localPosition = cameraP;
        Vector3 mp = new Vector3(0f, GameSettingManager.getFloatOfCurValue(GameSettingConstant.FT_CAMERA_HEIGHT), 0f);
        Instance.midP.transform.localPosition = mp;
        // With the defaults, this gives the camera local position (0,0,-31), midP (0,-12,0) and a
        // 52 degree pitch on midP.
        Vector3 myAngle = new Vector3(GameSettingManager.getIntOfCurValue(GameSettingConstant.FT_CAMERA_ROTATE), 0f, 0f);
        Instance.midP.transform.localEulerAngles = myAngle;
    }

}
