/// <summary>
/// Payloads for registration (a phone number and a code) and for WX login (a code).
/// </summary>
public class SendProtocolData_Register : BaseSendProtocolData
{
    public string phonenum;

    public string code;
}

public class SendProtocolData_WXLogin : BaseSendProtocolData
{
    public string code;
}
