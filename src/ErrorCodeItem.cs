using UnityEngine;

public class ErrorCodeItem : ABS_SystemItemDataOfLong
{
    /// <summary>
    /// ID
    /// </summary>
    public int id;
    /// <summary>
    /// 开发版错误信息
    /// </summary>
    public string msg;
    /// <summary>
    /// 显示错误信息
    /// </summary>
    public string show_msg;

    public long getKey()
    {
        return id;
    }

    public string getMessage()
    {
        return id + ":" + msg + ":" + show_msg;
    }
}
