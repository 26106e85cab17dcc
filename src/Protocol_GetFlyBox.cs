/*
    开启飞行宝箱
*/
public class Protocol_GetFlyBox : BaseProtocolContent
{
    /// <summary>
    /// Starts null; nothing here creates the fly-box payload.
    /// </summary>
    public Protocol_Data_GetFlyBox data;
}
