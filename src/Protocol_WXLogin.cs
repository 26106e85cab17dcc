/*
    微信登录
*/
public class Protocol_WXLogin : BaseProtocolContent
{
    /// <summary>
    /// Same Protocol_Data_Login payload as phone and token login; starts null.
    /// </summary>
    public Protocol_Data_Login data;
}
