using System.Collections.Generic;

/// <summary>
/// Reply 102 data: the player's cash-out orders.
/// </summary>
public class Protocol_Data_TakeCashList
{
    public List<Protocol_Data_TakeCashItem> orderList = new List<Protocol_Data_TakeCashItem>();
}
