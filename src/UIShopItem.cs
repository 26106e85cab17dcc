using UnityEngine;

/// <summary>
/// One animal in a shop row (UIShopItemCombo). A row slot with no animal can show the lock of the
/// next animal still to come.
/// </summary>
public class UIShopItem : MonoBehaviour
{
    public UISprite spr_icon;
    public UILabel lbl_name;
    public LvNum lvNum;
    public UISprite spr_coin_type;
    public UILabel lbl_price;
    public GameObject btn_buy;
    public GameObject spr_lock;

    AnimalVarItem avi = null;

    public void setAnimalVarItem(AnimalVarItem item)
    {
        avi = item;
        UIEventListener.Get(btn_buy).onClick = btnLogic_buy;
        gameObject.SetActive(true);
        refresh();
    }

    public bool hasAnimalVarItem()
    {
        return avi != null;
    }

    /// <summary>
    /// An animal not reached yet shows the unknown icon and no price.
    /// </summary>
    public void refresh()
    {
        if (avi == null)
        {
            return;
        }
        AnimalDictItem dict = avi.getDictItem();
        lvNum.setValue(dict.lv);
        if (avi.isUnlock)
        {
            spr_icon.spriteName = dict.getSpriteName();
            lbl_name.text = dict.ani_name;
        }
        else
        {
            spr_icon.spriteName = "weizhi";
            lbl_name.text = string.Empty;
        }
        spr_lock.SetActive(false);
        refreshPrice();
    }

    public void refreshPrice()
    {
        if (avi == null)
        {
            return;
        }
        if (avi.canBuyOfGoldCoin())
        {
            spr_coin_type.spriteName = "gold_coin";
            lbl_price.text = avi.getCurBuyGameCoin().getShowString();
            btn_buy.SetActive(true);
        }
        else if (avi.canBuyOfCatCoin())
        {
            spr_coin_type.spriteName = "cat_coin";
            lbl_price.text = avi.getCurBuyCatCoin() + "";
            btn_buy.SetActive(true);
        }
        else
        {
            btn_buy.SetActive(false);
        }
    }

    /// <summary>
    /// The first empty slot after the last animal: a lock with nothing to buy.
    /// </summary>
    public void setLockOfOutMaxLogic()
    {
        gameObject.SetActive(true);
        spr_icon.spriteName = "weizhi";
        lbl_name.text = string.Empty;
        lvNum.gameObject.SetActive(false);
        btn_buy.SetActive(false);
        spr_lock.SetActive(true);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void btnLogic_buy(GameObject go)
    {
        ReturnData backData = Singleton<ShopManager>.Instance.getAnimalOfId(avi.animal_id);
        Singleton<ShopManager>.Instance.buyLogicOfReturnData(backData);
    }
}
