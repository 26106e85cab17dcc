/*
 * Animal entries sit in catBuyData, which starts as an empty list.
 */
using System.Collections.Generic;

public class Protocol_Data_GetAnimalVarSystem
{
    public List<AnimalVarItem> catBuyData = new List<AnimalVarItem>();
}
