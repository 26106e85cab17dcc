/*
    腾讯服务器
    1. 签名
    2. 刷新 ticket
    3. 获取红包数据
*/
public class Protocol_Data_SigningTheThirdParty
{
    /// <summary>
    /// Queue flag from the third-party signing step.
    /// </summary>
    public int cardFlag;//排队标记
}
