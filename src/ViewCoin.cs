using UnityEngine;

/// <summary>
/// Top bar of the board: gold, cat coin and the head button that opens the user screen.
/// </summary>
public class ViewCoin : MonoBehaviour, GzEventInterface
{
    public UILabel lbl_gold_coin;
    public UILabel lbl_cat_coin;
    public GameObject btn_head;

    public GzEventSystem eventSystem = new GzEventSystem();

    public void init()
    {
        UIEventListener.Get(btn_head).onClick = btnLogic_head;
        eventSystem.addEvent(GzEventConstant.E_REFRESH_COIN, this);
    }

    public void btnLogic_head(GameObject go)
    {
        UIManager.Instance().openUI(UIManager.Instance().ui_user);
    }

    public void refreshAll()
    {
        lbl_gold_coin.text = CoinManager.Instance().getShowGoldCoin();
        lbl_cat_coin.text = CoinManager.Instance().cat_coin.ToString();
    }

    public void gzEventListener(int key, GzEventParam eventParam = null)
    {
        if (key == GzEventConstant.E_REFRESH_COIN)
        {
            refreshAll();
        }
    }
}
