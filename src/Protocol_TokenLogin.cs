/*
    token登录
*/
public class Protocol_TokenLogin : BaseProtocolContent
{
    /// <summary>
    /// Shares Protocol_Data_Login with phone and WeChat login; starts null.
    /// </summary>
    public Protocol_Data_Login data;
}
