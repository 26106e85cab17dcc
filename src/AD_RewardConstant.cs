using UnityEngine;

/// <summary>
/// Only initADEvent does anything here; Start and Update are empty.
/// </summary>
public class AD_RewardConstant : Singleton<AD_RewardConstant>
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /** 添加各个广告事件的成功时回调的响应 */
    public void initADEvent() {
        // This logs at error level on every call, so it shows up even in builds that filter out
        // ordinary logs.
        Debug.LogError("如果必要,在这里加事件");
    }



}
