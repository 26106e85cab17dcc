using UnityEngine;

/** 
 广告与服务器既有关系 是需要进行配合的. 发送请求的信息
 */
public class AD_To_Server_Param{
    /// <summary>
    /// Built as "userId_unixSeconds" by getNewADExtraParam, so two keys made in the same second are
    /// equal.
    /// </summary>
    public string key;
    public bool isLook;
    public bool isSend;
}
