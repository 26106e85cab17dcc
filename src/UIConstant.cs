using UnityEngine;
//UI界面公共使用的定义
public class UIConstant
{
    //可以激活
    public const string SPRITE_NAME_NOT_ANI = "weizhi";
    //背包图中的激活按钮的尺寸 商店激活
    public const string UI_SHOP_ANIMAL_LOCK = "ani_lock";
    //金币
    public const string UI_SHOP_COIN_GOLD = "gold_coin";
    //猫币
    public const string UI_SHOP_COIN_CAT = "cat_coin";
    //大金币图标
    public const string UI_BIG_GOLD = "icon_big_gold";
    //猫币 多用于离线奖励
    public const string UI_BIG_CAT = "icon_big_cat";
}
