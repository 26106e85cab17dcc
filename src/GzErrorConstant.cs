using UnityEngine;

/// <summary>
/// ÈîôËØØÁ†Å‰ª£Á†ÅÂ∏∏ÈáèË°®
/// </summary>
public class GzErrorConstant
{


    ///
    /// ËÆæÁΩÆÊúçÂä°Âô®Êó∂Èó¥ÈîôËØØ
    public const int ET_ACCELERATE_TIME_ERROR = 10;


}
