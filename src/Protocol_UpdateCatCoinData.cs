/*
    更新猫币数量
*/
public class Protocol_UpdateCatCoinData : BaseProtocolContent
{
    /// <summary>
    /// Starts null until a reply assigns the updated coin data.
    /// </summary>
    public Protocol_Data_UpdateCatCoin data;
}
