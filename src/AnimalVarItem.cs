/*
 * Keeps one animal's purchase state (buy count, current gold price, unlock flag) and reads its
 * fixed data from AnimalDictSystem by animal_id. A gold buy raises the price through
 * getNextGameCoin, using the row's buy_formula percent. The two buy checks compare the row's level
 * with the player's buyable level, or with the highest level reached minus a config offset.
 */
using UnityEngine;

/// <summary>
/// 动物的购买数据, 存本地 animal_var 并与服务器 219/220 交换
/// </summary>
public class AnimalVarItem : ABS_SystemItemDataOfLong
{
    public int animal_id;
    public int buyCount;
    /// <summary>
    /// 当前金币购买价格
    /// </summary>
    public string curBuyGameCoin;
    public bool isUnlock;

    #region implement
    public long getKey()
    {
        return animal_id;
    }
    public string getMessage()
    {
        return "动物ID" + animal_id + " 购买次数" + buyCount + " 当前价格" + curBuyGameCoin + " 解锁" + isUnlock;
    }
    #endregion

    public AnimalDictItem getDictItem()
    {
        return AnimalDictSystem.Instance().getAnimalItemOfID(animal_id);
    }

    public bool canBuyOfGoldCoin()
    {
        return getDictItem().lv <= Singleton<GameVarData>.Instance.getCanBuyLv();
    }

    public bool canBuyOfCatCoin()
    {
        // Cat-coin buying opens only for levels at least GetShowCatBuyLvParam() below the highest
        // reached; with cur_max_lv 10 and an offset of 3, levels 1..7 qualify.
        return getDictItem().lv <= Singleton<GameTempData>.Instance.cur_max_lv - GameConfig.GetShowCatBuyLvParam();
    }

    public string getCurBuyGameCoin()
    {
        return curBuyGameCoin;
    }

    public int getCurBuyCatCoin()
    {
        return getDictItem().animal_cat_coin;
    }

    /// <summary>
    /// 金币购买一次, 价格按 buy_formula 上涨
    /// </summary>
    public void buy()
    {
        buyCount++;
        curBuyGameCoin = getNextGameCoin(curBuyGameCoin);
    }

    /// <summary>
    /// The cat-coin price is fixed and cat buys do not raise the gold price, so nothing changes.
    /// </summary>
    public void buyOfCat()
    {
    }

    public string getNextGameCoin(string coin)
    {
        // Works on big-number strings and multiplies before dividing: price 100 with buy_formula
        // 110 gives 11000 / 100 = 110.
        return StringMath.Divide(StringMath.Multiply(coin, getDictItem().buy_formula), "100");
    }

    public void setUnlock()
    {
        isUnlock = true;
    }

    public AnimalVarItem getCopy()
    {
        AnimalVarItem item = new AnimalVarItem();
        // setCopy copies all four fields, so the copy can change without touching this item.
        item.setCopy(this);
        return item;
    }

    public void setCopy(AnimalVarItem o)
    {
        animal_id = o.animal_id;
        buyCount = o.buyCount;
        curBuyGameCoin = o.curBuyGameCoin;
        isUnlock = o.isUnlock;
    }
}
