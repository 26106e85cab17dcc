/*
 * CashItem describes one cash-out option, keyed by id, with text helpers for messages,
 * descriptions and titles. CashSystem is a lazily created singleton that fills itself with its
 * items on first access.
 */
using UnityEngine;


public class CashItem : ABS_SystemItemDataOfLong
{
    /// <summary>
    /// 对应金币数
    /// </summary>
    public int id;
    /// <summary>
    /// 名称
    /// </summary>
    public string name;
    /// <summary>
    /// 对应金币值
    /// </summary>
    public int catValue;
    /// <summary>
    /// 对应人民币数
    /// </summary>
    public int RMB;
    /// <summary>
    /// 是否是首次提现
    /// </summary>
    public bool isfirst;


    #region implement
    public long getKey()
    {
        return id;
    }
    public string getMessage()
    {
        // For example, id 1, name "5元" and catValue 0 give "第1项5元需要0猫币".
        return "第" + id + "项" + name + "需要" + catValue + "猫币";
    }
    public string  getDesc() {
        return catValue + GameConstant.STR_CAT_COIN_NAME + "兑换";
    }

    public string getTitle() {
        return RMB + "元";
    }
    #endregion
}
public class CashSystem : ABS_SystemOfVectorOfLongT<CashItem>
{
    static CashSystem instance = null;

    /// <summary>
    /// 是否可以显示首冲1元
    /// </summary>
    public bool buyFirstFlag = false;

    #region construction
    /// <summary>
    /// The first call builds the system and runs init. Every later call returns that same object.
    /// </summary>
    public static CashSystem Instance()
    {
        if (instance == null)
        {
            instance = new CashSystem();
            instance.init();
        }

        return instance;
    }
    #endregion

    #region implement
    public void init()
    {

        // clear runs first, so calling init again starts from an empty set of items.
        clear();
        // Two items are built, with id 1 named "5元" and id 2 named "50元". catValue, RMB and
        // isfirst keep their default values here, so getTitle gives "0元" for both items.
        int[] amounts = new int[] { 5,50};
        for (int i = 0; i < amounts.Length; i++)
        {
            CashItem _item = new CashItem();
            _item.id = i + 1;
            _item.name = amounts[i] + "元";
            putData(_item);


        }
    }
    #endregion
}
