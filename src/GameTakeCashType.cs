/*
 * A cash-out type row keyed by id, holding the RMB amount, the cat-coin cost and a first-time
 * flag.
 */
using UnityEngine;


public class GameTakeCashType : ABS_SystemItemDataOfLong
{
    public int id;
    public int RMB;
    public int cat;
    public bool isFirst;
    public long getKey()
    {
        return id;
    }
    public string getMessage()
    {
        return "id" + id + " rmb " + RMB + ":" + cat + ":" + isFirst;
    }
}
