/*
    开始工作
*/
public class Protocol_BeginWork : BaseProtocolContent
{
    /// <summary>
    /// Null until something assigns it; there is no default object.
    /// </summary>
    public Protocol_Data_BeginWork data;
}
