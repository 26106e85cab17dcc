/*
    绑定微信
*/
public class Protocol_WXBinding : BaseProtocolContent
{
    public Protocol_Data_WXInfo data;
}

/// <summary>
/// WeChat profile with nickname and head image URL, also nested in login data.
/// </summary>
public class Protocol_Data_WXInfo
{
    public string nickname;
    public string headimgurl;
}
