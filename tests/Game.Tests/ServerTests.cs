using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class GameServerProcess : IDisposable
{
    public readonly string url;
    readonly Process process;

    public GameServerProcess()
    {
        string tables = PlayerSession.CopyTables(Directory.CreateTempSubdirectory("tables").FullName, PlayerSession.Rich);
        int port = PlayerSession.FreePort();
        process = PlayerSession.LaunchServer($"{port} \"{tables}\"", line => { });
        url = "http://127.0.0.1:" + port;
    }

    public void Dispose() { process.Kill(true); }
}

public class ServerTests : IClassFixture<GameServerProcess>
{
    readonly NetManager net;

    public ServerTests(GameServerProcess server)
    {
        EngineHost.Reset();
        EngineHost.DataPath = Directory.CreateTempSubdirectory("data").FullName;
        GzEventManager.Instance().clear();
        NetManager.http_front = server.url;
        new GameObject("AndroidGameManager").AddComponent<AndroidGameManager>();
        new GzEventSystem().addEvent(GzEventConstant.E_SERVER_LOGIN_SUCCESS, Singleton<GameServerData>.Instance);
        net = Singleton<NetManager>.Instance;
        net.init();
    }

    // Frames until every queued request is answered and handled.
    void Run()
    {
        for (int i = 0; i < 1000; i++)
        {
            EngineHost.Tick(0.02f);
            if (net.curSendProtocol == null && net.needSend.Count == 0 && net.handleList.Count == 0 && EngineHost.PendingRequests == 0)
                return;
            EngineHost.WaitForRequests(10000);
        }
        throw new TimeoutException();
    }

    GS_LoginData LoginByWeChat()
    {
        GS_LoginData login = Singleton<GameServerData>.Instance.gsLoginData;
        login.wxLoginCode = "wx-" + Guid.NewGuid();
        SendProtocolLogic.SendProtocol_WXLogin();
        Run();
        return login;
    }

    [Fact]
    public void LoginStoresTokenAndUserThenLoadsUserInfo()
    {
        GS_LoginData login = LoginByWeChat();
        Assert.False(string.IsNullOrEmpty(login.token));
        Assert.False(string.IsNullOrEmpty(login.userId));
        Assert.NotNull(login.wxInfo);
        Assert.Equal(5000, CoinManager.Instance().cat_coin);
    }

    [Fact]
    public void CashOutShowsInTheListAndOneBeyondTheCatCoinIsRefused()
    {
        LoginByWeChat();
        SendProtocolLogic.SendProtocol_Authentication("张三", "11010119900307123X");
        SendProtocolLogic.SendProtocol_SigningTheThirdParty();
        SendProtocolLogic.SendProtocol_SigningTheThirdParty();
        SendProtocolLogic.TakeCash(1);
        SendProtocolLogic.TakeCash(2);
        SendProtocolLogic.GetTakeCashList();
        Run();
        Protocol_Data_TakeCashItem order = Assert.Single(Singleton<GameServerData>.Instance.takeCashLogList.orderList);
        Assert.Equal(1, order.type);
        Assert.True(order.isExchangeing());
    }

    [Fact]
    public void InviteCodeIsTakenOnceAndRefusedTheSecondTime()
    {
        LoginByWeChat();
        CreateHttpParam info = SendProtocolLogic.SendProtocol_GetUserInfoData();
        Run();
        string code = LitJson.JsonMapper.ToObject<Protocol_GetUserInfo>(info.receiveContent).data.inviteCode;

        LoginByWeChat();
        int coins = CoinManager.Instance().cat_coin;
        SendProtocolLogic.SendProtocol_UseInviteCode(code);
        Run();
        Assert.Equal(coins + GameConfig.GetInviteValueOfSelf(), CoinManager.Instance().cat_coin);
        SendProtocolLogic.SendProtocol_UseInviteCode(code);
        Run();
        Assert.Equal(coins + GameConfig.GetInviteValueOfSelf(), CoinManager.Instance().cat_coin);
    }
}
