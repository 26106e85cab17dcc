using UnityEngine;

// txt/animal_constant, tab-separated, one header line: no, ani_id (= lv, 1..N), ani_name, lv, animal_img, animal_gold_coin, animal_cat_coin, produce, sell, max_ad_get_gold_coin, produce_cat_coin, buy_formula (percent, e.g. 115)
public class AnimalDictItem : ABS_SystemItemDataOfLong
{
    public int ani_id;
    public string ani_name;
    public int lv;
    public string animal_img;
    /// <summary>
    /// 金币购买的初始价格
    /// </summary>
    public string animal_gold_coin;
    /// <summary>
    /// 猫币购买价格
    /// </summary>
    public int animal_cat_coin;
    /// <summary>
    /// 每次产出的金币
    /// </summary>
    public string produce;
    /// <summary>
    /// 回收获得的金币
    /// </summary>
    public string sell;
    public string max_ad_get_gold_coin;
    /// <summary>
    /// 升到该等级获得的猫币
    /// </summary>
    public int produce_cat_coin;
    /// <summary>
    /// 每次金币购买后价格变为当前价格的百分之几, e.g. 115
    /// </summary>
    public string buy_formula;

    #region implement
    public long getKey()
    {
        return ani_id;
    }
    public string getMessage()
    {
        return "动物ID" + ani_id + " : " + ani_name + " 等级" + lv + " 价格" + animal_gold_coin + " 产出" + produce;
    }
    #endregion

    public string getSpriteName()
    {
        return animal_img;
    }

    public string getOneProduce()
    {
        return produce;
    }

    public int getUpLvGetCatCoin()
    {
        return produce_cat_coin;
    }
}
