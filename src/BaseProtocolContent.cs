using UnityEngine;
using LitJson;

/// <summary>
/// Base of every reply envelope; code starts at -1 so a reply that never sets it is not counted as
/// a success.
/// </summary>
public class BaseProtocolContent{

    /// <summary>
    /// 唯一标识
    /// </summary>
    public int key = 0;

    /// <summary>
    /// success == 0 error != 0
    /// </summary>
    public int code = -1;

    /// <summary>
    /// error message
    /// </summary>
    public string message = string.Empty;



    public BaseProtocolContent()
    {
        
    }

    public bool isSuccess()
    {
        // Only exactly zero means success; any other value, including the default -1, is an error.
        return code == 0;
    }


    public virtual string encode()
    {
        // Serializes this object's public fields with LitJson; subclasses can override to send
        // another shape.
        return JsonMapper.ToJson(this);
    }
}
