/*
    轮询签名状态
*/
public class Protocol_LoopGetSigningSta : BaseProtocolContent{
    public Protocol_Data_LoopGetSigningSta data;
}

/// <summary>
/// Poll reply data carrying only cardFlag, the same flag name other replies use.
/// </summary>
public class Protocol_Data_LoopGetSigningSta
{
    public int cardFlag;
}
