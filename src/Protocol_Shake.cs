/*
    摇一摇
*/
public class Protocol_Shake : BaseProtocolContent
{
    /// <summary>
    /// Starts null; a reply must assign the shake result first.
    /// </summary>
    public Protocol_Data_Shake data;
}
