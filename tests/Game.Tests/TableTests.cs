using UnityEngine;
using Xunit;

public class TableTests
{
    static void Load()
    {
        EngineHost.Reset();
        GzEventManager.Instance().clear();
        NetManager.http_front = "http://127.0.0.1:1";
        AppSta.APP_QUIT_CLEAR = false;
        Singleton<ReadText>.Instance.readAll();
        GameTaskVarManager.Instance().init();
        if (GameObject.Find("UIManager") == null)
        {
            GameObject go = new GameObject();
            go.name = "UIManager";
            go.AddComponent<UIManager>();
        }
    }

    static int CatCoin() => CoinManager.Instance().cat_coin;

    [Fact]
    public void ReadTextFillsAllTenTables()
    {
        Load();
        Assert.False(AppSta.APP_QUIT_CLEAR);
        Assert.Equal(30, GameConfig.GetOneDayMaxShowRewardCount());
        Assert.Equal(30, AnimalDictSystem.Instance().getMaxLv());
        Assert.Equal(10, GameTaskDictManager.Instance().getTaskDictSystemOfType(GameTaskConstant.TT_DAY).size());
        Assert.Equal(7, GameTaskDictManager.Instance().getTaskDictSystemOfType(GameTaskConstant.TT_SIGN).size());
        Assert.True(GameTaskDictManager.Instance().getTaskDictSystemOfType(GameTaskConstant.TT_GAME).size() > 0);
        Assert.Equal(5, GameWorkDictSystem.Instance().getItemOfKey(2).workTime);
        Assert.Equal(6, GameMapDictSystem.Instance().getItemOfIndex(1).startLv);
        Assert.Equal(10, GameFlyBoxDictSystem.Instance().size());
        Assert.Equal(10, GameShakeDictSystem.Instance().size());
        Assert.Equal(5000, CashSystem.Instance().getItemOfKey(1).catValue);
        Assert.True(GameTakeCashSystem.Instance().getItemOfIndex(0).isFirst);
        Assert.Equal("打工", GameRewardTypeSystem.Instance().getItemOfKey(GameConstant.CGT_WORK).str);
        Assert.Equal("该微信已经被绑定", ErrorCodeSystem.Instance().getItemOfKey(-402).show_msg);
    }

    [Fact]
    public void DailyTaskCompletesAtTargetAndPaysOnce()
    {
        Load();
        GameTaskVarSystem day = GameTaskVarManager.Instance().getTaskDaySystem();
        GameTaskVarItem task = day.getTaskVarItemOfSubKey(GameTaskConstant.TTS_OPEN_BOX);
        for (int i = 1; i < task.getDictItem().progressMaxValue; i++)
        {
            day.addProgressOfDayTask(GameTaskConstant.TTS_OPEN_BOX);
        }
        Assert.False(task.isCompele());
        day.addProgressOfDayTask(GameTaskConstant.TTS_OPEN_BOX);
        Assert.True(task.isCompele());
        Assert.True(GameTaskVarManager.Instance().hasCompeleTask());

        int before = CatCoin();
        task.setGetOverOfTask(true);
        Assert.Equal(before + task.getDictItem().getRewardItem().getRewardValueOfInt(), CatCoin());
        day.addProgressOfDayTask(GameTaskConstant.TTS_OPEN_BOX);
        Assert.False(task.isCompele());
    }

    [Fact]
    public void SignInGivesTodaysDayOnce()
    {
        Load();
        GameTaskVarSystem sign = GameTaskVarManager.Instance().getTaskVarOfSignSystem();
        GameTaskVarManager.Instance().checkSign("2000-01-01", 3);
        Assert.Equal(3, sign.getCurDaySignIndex());
        Assert.False(sign.getItemOfIndex(2).canSign());

        int before = CatCoin();
        Singleton<GameLogic>.Instance.checkCurDaySignOfOpenTask();
        int paid = sign.getItemOfIndex(3).getDictItem().getRewardItem().getRewardValueOfInt();
        Assert.Equal(before + paid, CatCoin());
        Singleton<GameLogic>.Instance.checkCurDaySignOfOpenTask();
        Assert.Equal(before + paid, CatCoin());

        GameTaskVarManager.Instance().checkSign(System.DateTime.Now.ToString("yyyy-MM-dd"), 4);
        Assert.Equal(3, sign.getCurDaySignIndex());
        Assert.False(sign.getCurSignItem().canSign());
    }

    [Fact]
    public void WorkPaysOnlyWhenCountdownIsOver()
    {
        Load();
        GameWorkDictItem job = GameWorkDictSystem.Instance().getItemOfKey(4);
        UI_WorkItem row = new GameObject().AddComponent<UI_WorkItem>();
        row.itemIndex = job.index;
        GameWorkVarData.Instance().setNotWork();
        Singleton<GameLogic>.Instance.gameLogicOfBeginWork(job.id);
        Assert.False(GameWorkVarData.Instance().canWork());

        int before = CatCoin();
        row.btn_LogicGetReward(null);
        Assert.Equal(before, CatCoin());

        GameWorkVarData.Instance().setWorkCountdown(0);
        row.btn_LogicGetReward(null);
        Assert.Equal(before + job.ri.getRewardValueOfInt(), CatCoin());
        Assert.True(GameWorkVarData.Instance().canWork());
    }

    [Fact]
    public void MapsUnlockInOrder()
    {
        Load();
        GameMapDictSystem maps = GameMapDictSystem.Instance();
        GameMapVarItem.Instance().setUnlockMapOfLv(0);
        Singleton<GameTempData>.Instance.cur_max_lv = 1;
        Assert.True(maps.getItemOfIndex(0).isCanGo());
        Assert.False(maps.getItemOfIndex(0).isUnlock());
        Assert.False(maps.getItemOfIndex(1).isCanGo());

        Singleton<GameTempData>.Instance.cur_max_lv = 30;
        Assert.False(maps.getItemOfIndex(1).isCanGo());
        GameMapVarItem.Instance().setGetReward(0);
        Assert.True(maps.getItemOfIndex(0).isUnlock());
        Assert.True(maps.getItemOfIndex(1).isCanGo());
        Assert.False(maps.getItemOfIndex(2).isCanGo());
    }
}
