/*
    使用邀请码
*/
public class Protocol_UseInviteCode : BaseProtocolContent
{
    /// <summary>
    /// Starts null; check it before reading the invite result.
    /// </summary>
    public Protocol_Data_UseInviteCode data;
}
