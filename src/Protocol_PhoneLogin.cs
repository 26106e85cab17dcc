/*
    注册登录
*/
public class Protocol_PhoneLogin : BaseProtocolContent
{
    /// <summary>
    /// Same payload type as the token and WeChat login replies; starts null.
    /// </summary>
    public Protocol_Data_Login data;
}
