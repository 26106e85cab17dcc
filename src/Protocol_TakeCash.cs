/*
    提现请求
*/
public class Protocol_TakeCash : BaseProtocolContent
{
    public Protocol_Data_TakeCash data;
}

/// <summary>
/// Withdrawal reply data; only the order id string comes back.
/// </summary>
public class Protocol_Data_TakeCash
{
    public string orderId;
}
