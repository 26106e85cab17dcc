/*
    授权
*/
public class Protocol_Authentication : BaseProtocolContent
{
    /// <summary>
    /// Empty constructor, so the base defaults stand: key 0, code -1, empty message.
    /// </summary>
    public Protocol_Authentication()
    {
        
    }
}
