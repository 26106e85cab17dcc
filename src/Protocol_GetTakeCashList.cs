/// <summary>
/// Reply wrapper whose data holds the withdrawal list payload.
/// </summary>
public class Protocol_GetTakeCashList : BaseProtocolContent
{
    public Protocol_Data_TakeCashList data;
}
