/// <summary>
/// An empty cat-data reply, plus a cat-coin payload holding one int.
/// </summary>
public class Protocol_UpdateCatData : BaseProtocolContent
{
}

public class Protocol_Data_UpdateCatCoin
{
    public int catCoin;
}
