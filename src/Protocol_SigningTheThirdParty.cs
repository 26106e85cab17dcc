/*
    第三方签约, 失败时也读取data
*/
public class Protocol_SigningTheThirdParty : BaseProtocolContent
{
    /// <summary>
    /// Starts as an empty object rather than null, unlike the other protocol replies here.
    /// </summary>
    public Protocol_Data_SigningTheThirdParty data = new Protocol_Data_SigningTheThirdParty();
}
