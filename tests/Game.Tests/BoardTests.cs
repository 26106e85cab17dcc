using UnityEngine;
using Xunit;

public class BoardTests
{
    ColumnSystem board;

    public BoardTests()
    {
        EngineHost.Reset();
        GzEventManager.Instance().clear();
        NetManager.http_front = "http://127.0.0.1:1";
        Singleton<ReadText>.Instance.readAll();
        AnimalVarSystem.setAnimalInstance(null);
        ColumnManager.Instance().checkColumnSystemOfServerData(null);
        board = ColumnManager.Instance().getCurColumnSystem();
        Singleton<GameTempData>.Instance.cur_max_lv = AnimalDictSystem.Instance().getMaxLv();
    }

    static DragItem Slot(ColumnPositionItem cpi, int animalId)
    {
        cpi.setAnimalID(animalId);
        GameObject go = new GameObject("viewitem" + cpi.p_index);
        ViewColumnPosition vcp = go.AddComponent<ViewColumnPosition>();
        vcp.icon = go.AddComponent<UISprite>();
        vcp.position_index = cpi.p_index;
        vcp.setData(cpi);
        return go.AddComponent<DragItem>();
    }

    static void Drop(DragItem from, DragItem to, bool same)
    {
        ViewColumnSystem view = new GameObject("board").AddComponent<ViewColumnSystem>();
        view.clickDragItem = from;
        if (same)
            view.dragUpHasSame(from, to);
        else
            view.dragUpNotSame(from, to);
    }

    [Fact]
    public void DragMergesEqualCatsSwapsOthersAndStopsAtTopLevel()
    {
        int max = AnimalDictSystem.Instance().getMaxLv();
        ColumnPositionItem a = board.getColumnItemOfIndex(0), b = board.getColumnItemOfIndex(1);

        Drop(Slot(a, 1), Slot(b, 1), true);
        Assert.False(a.hasAnimal());
        Assert.Equal(2, b.animal_id);
        Assert.Equal(0, board.getEmptyPositioinIndex());

        Drop(Slot(a, 1), Slot(b, 3), false);
        Assert.Equal(3, a.animal_id);
        Assert.Equal(1, b.animal_id);

        Drop(Slot(a, max), Slot(b, max), true);
        Assert.Equal(max, a.animal_id);
        Assert.Equal(max, b.animal_id);
    }

    [Fact]
    public void BuyFillsFirstEmptySlotChargesPriceAndRaisesIt()
    {
        board.getColumnItemOfIndex(0).setAnimalID(1);
        AnimalVarItem cat = AnimalVarSystem.Instance().getAnimalOfID(1);
        string price = cat.getCurBuyGameCoin();
        CoinManager.Instance().gold_coin = StringMath.Multiply(price, "3");

        Assert.True(Singleton<ShopManager>.Instance.getAnimalOfId(1).isSuccess());
        Assert.Equal(1, board.getColumnItemOfIndex(1).animal_id);
        Assert.Equal(StringMath.Multiply(price, "2"), CoinManager.Instance().gold_coin);
        Assert.True(StringMath.isBigger(cat.getCurBuyGameCoin(), price));
        Assert.Equal(1, cat.buyCount);
    }

    [Fact]
    public void BuyIsRefusedWhenGoldIsShortOrBoardIsFull()
    {
        AnimalVarItem cat = AnimalVarSystem.Instance().getAnimalOfID(1);
        string price = cat.getCurBuyGameCoin();
        string gold = StringMath.Sub(price, "1");
        CoinManager.Instance().gold_coin = gold;

        Assert.Equal(2004, Singleton<ShopManager>.Instance.getAnimalOfId(1).getError_Code());
        Assert.True(board.isEmpty());
        Assert.Equal(gold, CoinManager.Instance().gold_coin);

        for (int i = 0; i < board.size(); i++)
            board.getColumnItemOfIndex(i).setAnimalID(2);
        gold = StringMath.Multiply(price, "3");
        CoinManager.Instance().gold_coin = gold;
        Assert.Equal(2000, Singleton<ShopManager>.Instance.getAnimalOfId(1).getError_Code());

        Assert.Equal(gold, CoinManager.Instance().gold_coin);
        Assert.Equal(price, cat.getCurBuyGameCoin());
        Assert.Equal(0, cat.buyCount);
    }
}
