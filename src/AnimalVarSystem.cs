/*
 * Holds one AnimalVarItem per dictionary animal as a singleton keyed by animal_id. Instance()
 * builds the set from AnimalDictSystem, with each starting price taken from the dictionary, while
 * setAnimalInstance replaces the singleton with another set. Server data (checkDataOfServerData)
 * overwrites the counts and prices, checkDataOfGoldBuyValue rebuilds empty prices, checkUnlock
 * marks the levels already reached, and saveData writes the encoded set.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimalVarSystem : ABS_SystemOfVectorOfLongT<AnimalVarItem>
{
    static AnimalVarSystem instance = null;

    /// <summary>
    /// The public constructor stays empty because LitJson and GameVarData build containers with it;
    /// only Instance() fills one item per dictionary animal.
    /// </summary>
    public static AnimalVarSystem Instance()
    {
        if (instance == null)
        {
            instance = new AnimalVarSystem();
            instance.init();
        }
        return instance;
    }

    public static void setAnimalInstance(AnimalVarSystem s)
    {
        instance = s;
    }

    public void init()
    {
        // Clears first, so calling init again resets every buy count and price instead of adding
        // to the old items.
        clear();
        for (int i = 0; i < AnimalDictSystem.Instance().size(); i++)
        {
            AnimalDictItem dict = AnimalDictSystem.Instance().getAnimalItemOfIndex(i);
            AnimalVarItem item = new AnimalVarItem();
            item.animal_id = dict.ani_id;
            // A new item starts with zero buys, still locked, at the dictionary's base gold price.
            item.curBuyGameCoin = dict.animal_gold_coin;
            putData(item);
        }
    }

    public AnimalVarItem getAnimalOfID(int id)
    {
        return getItemOfKey(id);
    }

    public AnimalVarItem getAnimalOfIndex(int index)
    {
        return getItemOfIndex(index);
    }

    public AnimalVarItem getCurSelectAnimal()
    {
        return getAnimalOfID(ColumnManager.Instance().getCurSelectAnimalID());
    }

    public string getCurSelectAnimalBuyGoldCoin()
    {
        return getCurSelectAnimal().getCurBuyGameCoin();
    }

    public int getCurSelectAnimalBuyCatCoin()
    {
        return getCurSelectAnimal().getCurBuyCatCoin();
    }

    public AnimalVarItem getMaxLvAnimalVarItem()
    {
        // Maps cur_max_lv to an id through the dictionary row of that level; a level with no
        // dictionary row makes the .ani_id access throw.
        return getAnimalOfID(AnimalDictSystem.Instance().getAnimalItemOfLv(Singleton<GameTempData>.Instance.cur_max_lv).ani_id);
    }

    public AnimalVarItem getMaxCanBuyLvAnimalVarItem()
    {
        return getAnimalOfID(AnimalDictSystem.Instance().getAnimalItemOfLv(Singleton<GameVarData>.Instance.getCanBuyLv()).ani_id);
    }

    public void checkUnlock()
    {
        for (int i = 0; i < size(); i++)
        {
            // Unlocks every animal at or below the highest level reached; nothing here ever locks
            // an item again.
            if (getItemOfIndex(i).getDictItem().lv <= Singleton<GameTempData>.Instance.cur_max_lv)
            {
                getItemOfIndex(i).setUnlock();
            }
        }
    }

    /// <summary>
    /// 219: only the buy count and the gold price come from the server, matched by animal_id.
    /// </summary>
    public void checkDataOfServerData(List<AnimalVarItem> catBuyData)
    {
        for (int i = 0; i < catBuyData.Count; i++)
        {
            // Ids that are not in the local set are skipped, and isUnlock keeps its local value.
            AnimalVarItem item = getAnimalOfID(catBuyData[i].animal_id);
            if (item != null)
            {
                item.buyCount = catBuyData[i].buyCount;
                item.curBuyGameCoin = catBuyData[i].curBuyGameCoin;
            }
        }
    }

    /// <summary>
    /// An empty gold price is rebuilt from the dictionary price raised once per buy.
    /// </summary>
    public void checkDataOfGoldBuyValue()
    {
        for (int i = 0; i < size(); i++)
        {
            AnimalVarItem item = getItemOfIndex(i);
            // Only empty prices are rebuilt, so a price that is already set is kept.
            if (string.IsNullOrEmpty(item.curBuyGameCoin))
            {
                item.curBuyGameCoin = item.getDictItem().animal_gold_coin;
                // Applies the raise buyCount times: a base of 100 with buy_formula 110 and two
                // buys goes 100, 110, 121.
                for (int j = 0; j < item.buyCount; j++)
                {
                    item.curBuyGameCoin = item.getNextGameCoin(item.curBuyGameCoin);
                }
            }
        }
    }

    public void saveData()
    {
        // Writes the whole encoded set under GameConstant.js_animal_var.
        GzSave.SaveDataOfJson(GameConstant.js_animal_var, encode());
    }
}
