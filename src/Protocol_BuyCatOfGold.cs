/*
    请求结果
*/
public class Protocol_BuyCatOfGold : BaseProtocolContent
{
}
