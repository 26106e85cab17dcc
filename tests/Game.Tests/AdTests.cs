using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class AdTests
{
    class TipListener : GzEventInterface
    {
        public string last;
        public void gzEventListener(int key, GzEventParam eventParam = null) { last = eventParam.getParamOfString(); }
    }

    readonly UI_DoubleReward screen;
    readonly TipListener tip = new TipListener();

    public AdTests()
    {
        EngineHost.Reset();
        EngineHost.DataPath = Directory.CreateTempSubdirectory("data").FullName;
        GzEventManager.Instance().clear();
        NetManager.http_front = "http://127.0.0.1:1";
        Singleton<ReadText>.Instance.readAll();
        Singleton<GameServerData>.Instance.gsLoginData.userId = "7";
        new GameObject("AndroidGameManager").AddComponent<AndroidGameManager>();
        UIManager ui = new GameObject("UIManager").AddComponent<UIManager>();
        ui.vc = new GameObject("vc").AddComponent<ViewClick>();
        screen = new GameObject("ui_doubleReward").AddComponent<UI_DoubleReward>();
        foreach (FieldInfo f in typeof(UI_DoubleReward).GetFields())
            if (f.FieldType == typeof(GameObject)) f.SetValue(screen, new GameObject(f.Name));
            else if (f.FieldType.IsSubclassOf(typeof(Component))) f.SetValue(screen, new GameObject(f.Name).AddComponent(f.FieldType));
        ui.ui_doubleReward = screen;
        screen.init();
        new GzEventSystem().addEvent(5100, tip);
        SingletonMono<MainGame>.Instance.loadAD();
        Frames(3);
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++) EngineHost.Tick(0.02f);
    }

    // A daily task's 100 cat coin: paid at once, then the double offer opens.
    int TakeTaskReward()
    {
        int coins = CoinManager.Instance().cat_coin;
        GzEventParam task = new GzEventParam(null, null);
        task.task_id = 3;
        Singleton<GameLogic>.Instance.GetRewardOfTask(RewardItem.GetRewardItem(GameConstant.BUY_TYPE_CAT_COIN, "100"), GameConstant.CGT_DAY_TASK, task);
        Assert.Equal(coins + 100, CoinManager.Instance().cat_coin);
        Assert.Same(screen, UIManager.Instance().getLastUI());
        return coins;
    }

    [Fact]
    public void DoubleRewardByAdPaysTwiceAndSettlesWithTheAdsId()
    {
        GameVarOtherData.Instance().curShowADCount = 0;
        string adKey = Singleton<AD_To_Server_Manager>.Instance.getLastNoLook().key;
        int coins = TakeTaskReward();

        UIEventListener.Get(screen.btn_get.gameObject).Click();
        for (int i = 0; i < 100 && CoinManager.Instance().cat_coin == coins + 100; i++) Frames(1);

        Assert.Equal(coins + 200, CoinManager.Instance().cat_coin);
        CreateHttpParam settle = Assert.Single(Singleton<NetManager>.Instance.needSend, p => p.getProtocolID() == "207");
        Assert.Contains("\"tansId\":\"" + adKey + "\"", settle.getFullPath());
        Assert.Null(UIManager.Instance().getLastUI());
        Assert.False(screen.gameObject.activeSelf);
    }

    [Fact]
    public void DailyAdLimitRefusesAFurtherAdAndShowsItsTip()
    {
        GameVarOtherData.Instance().curShowADCount = GameConfig.GetOneDayMaxShowRewardCount();
        int coins = TakeTaskReward();

        UIEventListener.Get(screen.btn_get.gameObject).Click();
        Frames(50);

        Assert.StartsWith("今日广告次数已看完", tip.last);
        Assert.Equal(coins + 100, CoinManager.Instance().cat_coin);
        Assert.Same(screen, UIManager.Instance().getLastUI());
    }
}
