/*
    获取签名地址
*/
public class Protocol_GetWWWSigningPath : BaseProtocolContent{
    public Protocol_Data_GetWWWSigningPath data;
}


/// <summary>
/// Signing reply data: a queue flag and the signing URL as a string.
/// </summary>
public class Protocol_Data_GetWWWSigningPath
{
    public int cardFlag;
    public string signUrl;
}
