using UnityEngine;

/// <summary>
/// 错误码代码常量表
/// </summary>
public class GzErrorConstant
{


    ///
    /// 设置服务器时间错误
    public const int ET_ACCELERATE_TIME_ERROR = 10;


}
