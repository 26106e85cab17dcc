/// <summary>
/// 金币与猫币管理. Gold is a big-number string. Changes raise 1001 (coin shown), gold also 1003
/// (GameLogic sends 210 when asked) and a sent cat spend 11211 (GameLogic sends 211).
/// </summary>
public class CoinManager
{
    static CoinManager instance;

    public static CoinManager Instance()
    {
        if (instance == null)
        {
            instance = new CoinManager();
        }
        return instance;
    }

    /// <summary>
    /// Gold is a decimal string that changes only through StringMath; cat coins are plain ints.
    /// </summary>
    public string gold_coin = "0";
    public int cat_coin;
    /// <summary>
    /// The two gained totals only grow: spending and changeCatCoin leave them unchanged.
    /// </summary>
    public int all_get_cat_coin;
    public int cur_day_get_cat_coin;

    public bool hasGoldCoin(string value)
    {
        // Equal counts as enough: a value of 500 with 500 gold returns true.
        return !StringMath.isBigger(value, gold_coin);
    }

    public bool hasCatCoin(int value)
    {
        return cat_coin >= value;
    }

    public string getShowGoldCoin()
    {
        return StringMath.getShowString(gold_coin);
    }

    public void addGoldCoin(string value, bool sendToServer, bool refreshUI)
    {
        gold_coin = StringMath.Add(gold_coin, value);
        goldChange(sendToServer, refreshUI);
    }

    public void addGoldCoin(AD_Param param, bool sendToServer)
    {
        addGoldCoin(param.getParamOfString(), sendToServer, true);
    }

    //金币购买动物 由220协议上报
    public void subGoldCoin(string value)
    {
        // With too little gold the balance stays unchanged and no event is raised.
        if (!hasGoldCoin(value))
        {
            return;
        }
        gold_coin = StringMath.Sub(gold_coin, value);
        // Passes false, so this spend does not set updateGoldToProtocol on the gold event.
        goldChange(false, true);
    }

    private void goldChange(bool sendToServer, bool refreshUI)
    {
        // E_LOGIC_ADD_GOLD fires on every gold change, additions and subtractions alike;
        // updateGoldToProtocol tells the listener whether to send this change.
        GzEventParam param = GzEventParam.GetParam(GameConstant.BUY_TYPE_GOLD_COIN);
        param.updateGoldToProtocol = sendToServer;
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_ADD_GOLD, param);
        if (refreshUI)
        {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_COIN, GzEventParam.GetParam(GameConstant.BUY_TYPE_GOLD_COIN));
        }
    }

    public void addCatCoin(AD_Param param, bool refreshUI = true)
    {
        addCatCoinValue(param.getParamOfInt(), refreshUI);
    }

    //升级奖励的猫币
    public void addCatCoinOfCatLv()
    {
        addCatCoinValue(AnimalVarSystem.Instance().getMaxLvAnimalVarItem().getDictItem().getUpLvGetCatCoin(), true);
    }

    private void addCatCoinValue(int value, bool refreshUI)
    {
        cat_coin += value;
        all_get_cat_coin += value;
        // Every gain also counts toward the lifetime total and today's total.
        cur_day_get_cat_coin += value;
        if (refreshUI)
        {
            refreshCatCoin();
        }
    }

    /// <summary>
    /// consumeType is GameConstant.CONSUME_*; sendToServer is false where the server already took it.
    /// </summary>
    public void subCatCoin(int consumeType, int value, bool sendToServer)
    {
        if (!hasCatCoin(value))
        {
            // With too few cat coins the method returns before any change or event.
            return;
        }
        cat_coin -= value;
        // Only a spend that is sent raises E_SEND_UPDATE_CAT_COIN, carrying the amount and
        // consumeType; the coin refresh below runs either way.
        if (sendToServer)
        {
            GzEventParam param = GzEventParam.GetParam(value);
            param.consumeCatType = consumeType;
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_SEND_UPDATE_CAT_COIN, param);
        }
        refreshCatCoin();
    }

    public void changeCatCoin(int value)
    {
        // Sets the balance outright, unlike addCatCoinValue, and leaves the gained totals as they
        // are.
        cat_coin = value;
        refreshCatCoin();
    }

    private void refreshCatCoin()
    {
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_COIN, GzEventParam.GetParam(GameConstant.BUY_TYPE_CAT_COIN));
    }
}
