/*
    更新金币数量
*/
public class Protocol_UpdateGoldCoinData : BaseProtocolContent
{
}
