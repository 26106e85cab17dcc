/// <summary>
/// Load reply with no fields beyond key, code and message.
/// </summary>
public class Protocol_LoadData : BaseProtocolContent
{
}
