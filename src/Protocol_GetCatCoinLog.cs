/*
    猫币记录
*/
public class Protocol_GetCatCoinLog : BaseProtocolContent
{
    /// <summary>
    /// Starts null; check it before reading the coin log inside.
    /// </summary>
    public Protocol_Data_GetCatCoinLog data;
}
