/*
    更新广告次数
*/
public class Protocol_AddADCount : BaseProtocolContent
{
    /// <summary>
    /// Null until something assigns it; no default instance is created.
    /// </summary>
    public Protocol_Data_AddADCount data;
}
