/*
 * Each test drives the player through Play and reads what its show commands print. Every block
 * starts with stack: and the open screens from bottom to top, an open: line names objects such as
 * ui_mark, and clickable objects carry (click). When a test calls Play twice, both runs share the
 * test's data folder, so the second run starts from what the first saved, and Requests holds the
 * server log of both.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The jobs from launch to the board.
public class PlayerTests : PlayerSession
{
    [Fact]
    public void StartShowsLoadingStagesReadsTablesAndReachesTheBoard()
    {
        // After frames 2 the loading screen still shows its first stage. On the board, the
        // starting gold shows shortened as 1K and the first cat costs 100.
        string[] shows = Play("frames 2\nshow\n" + WeChat + "show\n");
        Assert.Contains("UIManager/ui_loading/lbl_loading_txt = 加载常量", shows[0]);
        Assert.StartsWith("stack: ui_column\n", shows[1]);
        Assert.Contains("UIManager/ui_column/viewCoin/lbl_gold_coin = 1K", shows[1]);
        Assert.Contains("UIManager/ui_column/mainBtnGroup/lbl_buy_coin_value = 100", shows[1]);
    }

    [Fact]
    public void PrivacyCancelQuitsAcceptGoesToLoginAndSettingsOpensBothPages()
    {
        // Cancel on the first privacy page quits the player, so the second show never prints and
        // Single expects one block. The space in "btn_cancel0 " keeps that check from matching
        // btn_cancel0_first.
        string first = Assert.Single(Play("frames 3\nshow\nclick UIManager/ui_privacy/ui_privacy0/btn_cancel0_first\nshow\n"));
        Assert.Contains("UIManager/ui_privacy/ui_privacy0/btn_ok0 (click)\n", first);
        Assert.Contains("UIManager/ui_privacy/ui_privacy0/btn_cancel0_first (click)", first);
        Assert.DoesNotContain("btn_cancel0 ", first);
        Assert.DoesNotContain("btn_ok1", first);
        Assert.DoesNotContain("btn_cancel1", first);
        // Opened from settings, privacy page 0 offers the plain btn_cancel0. It only closes the
        // page, so settings' btn1 can then open page 1.
        string[] shows = Play(Accept + "show\nclick UIManager/ui_login/btn_wx\nwait 2\nclick UIManager/ui_column/viewCoin/btn_head\n"
            + "click UIManager/ui_user/btn_setup\nclick UIManager/ui_setting/btn0\nshow\nclick UIManager/ui_privacy/ui_privacy0/btn_cancel0\n"
            + "click UIManager/ui_setting/btn1\nshow\n");
        Assert.StartsWith("stack: ui_login\n", shows[0]);
        Assert.StartsWith("stack: ui_column > ui_user > ui_setting > ui_privacy\n", shows[1]);
        Assert.Contains("UIManager/ui_privacy/ui_privacy0\n", shows[1]);
        Assert.DoesNotContain("ui_privacy1", shows[1]);
        Assert.Contains("UIManager/ui_privacy/ui_privacy1\n", shows[2]);
        Assert.DoesNotContain("ui_privacy0", shows[2]);
    }

    [Fact]
    public void WeChatLoginSavesTheTokenAndOpensTheBoard()
    {
        string[] shows = Play(WeChat + "show\n");
        string token = Regex.Match(Requests(), "key=2&.*\"token\":\"(\\w+)\"").Groups[1].Value;
        Assert.NotEmpty(token);
        Assert.Contains(token, File.ReadAllText(Path.Combine(data, "playerprefs.json")));
        Assert.StartsWith("stack: ui_column\n", shows[0]);
    }

    [Fact]
    public void PhoneLoginShowsTheBusyMarkAndLogsInByKey9()
    {
        // The first show comes right after the phone button, while the login is still out, so
        // ui_mark is open. After wait 2 it has closed.
        string[] shows = Play(Accept + "click UIManager/ui_login/btn_phone\nshow\nwait 2\nshow\n");
        Assert.Contains("ui_mark", Line(shows[0], "open:"));
        Assert.DoesNotContain("ui_mark", Line(shows[1], "open:"));
        Assert.StartsWith("stack: ui_column\n", shows[1]);
        Assert.Matches("key=9&.*\"code\":0", Requests());
        // The developer panel clears the data; the next one-key login on this device is the same user.
        Play("activate GzNode\nframes 1\nclick GzNode/testLogin\nclick GzNode/testLogin/functionList/fun1\nclick GzNode/testLogin/buttongroup/fun3\n");
        Play(Accept + "click UIManager/ui_login/btn_phone\nwait 2\n");
        // The log spans both phone logins, so exactly two key=9 userIds are found and the second
        // login reached the first account.
        string[] users = Regex.Matches(Requests(), "key=9&.*\"userId\":\"(\\w+)\"").Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(2, users.Length);
        Assert.Equal(users[0], users[1]);
    }

    [Fact]
    public void SecondStartLogsInByTokenAndAgainTheStoredWayWhenRefused()
    {
        Play(WeChat);
        string[] shows = Play("frames 2\nshow\nwait 2\nshow\n");
        Assert.Contains("UIManager/ui_loading/lbl_loading_txt", shows[0]);
        Assert.StartsWith("stack: ui_column\n", shows[1]);
        Assert.Matches("key=7&.*\"code\":0", Requests());
        server.Kill();
        server.WaitForExit();
        // Clearing the log leaves only what the restarted server sees. It answers the stored
        // token's key=7 login with code -1, and the player then logs in with key=2, the WeChat way
        // the first run used. (.|\n)* lets the pattern span the lines between the two requests.
        lock (log) log.Clear();
        StartServer();
        shows = Play("wait 2\nshow\n");
        Assert.StartsWith("stack: ui_column\n", shows[0]);
        Assert.Matches("key=7&.*\"code\":-1(.|\n)*key=2&.*\"code\":0", Requests());
    }

    [Fact]
    public void DeveloperPanelShowsTheTestLoginThatRegistersByKey1()
    {
        string[] shows = Play(Accept + "activate GzNode\nframes 1\nclick GzNode/testLogin\nclick GzNode/testLogin/functionList/fun9\n"
            + "click GzNode/testLogin/functionList/fun6\nclick GzNode/testLogin/buttongroup/fun2\nshow\nclick UIManager/ui_login/btn_test\nwait 2\nshow\n");
        Assert.Contains("UIManager/ui_login/btn_test (click)", shows[0]);
        Assert.StartsWith("stack: ui_column\n", shows[1]);
        Assert.Matches("key=1&.*\"code\":0", Requests());
    }

    [Fact]
    public void UserInfoFillsGoldCatCoinCatsTasksSignInMapsAndTheHead()
    {
        // The first run buys two cats and waits so that its state reaches the server, and the
        // second run loads it through key=200. The label is compared with the raw coin value,
        // which matches only while gold is below 1000 and shown unshortened. The two buys leave
        // 1000 − 100 − 115 = 785 before income.
        Play(WeChat + "click UIManager/ui_column/mainBtnGroup/btn_buy\nclick UIManager/ui_column/mainBtnGroup/btn_buy\nwait 11\n");
        string[] shows = Play("wait 2\nshow\nclick UIManager/ui_column/mainBtnGroup/btn_task\nclick UIManager/ui_column/mainBtnGroup/btn_map\nframes 1\nshow\n");
        string info = Regex.Matches(Requests(), "key=200&.*").Last().Value;
        Assert.Contains("UIManager/ui_column/viewCoin/lbl_gold_coin = " + Regex.Match(info, "\"coin\":\"(\\d+)\"").Groups[1].Value + "\n", shows[0]);
        Assert.Contains("UIManager/ui_column/viewCoin/lbl_cat_coin = " + Regex.Match(info, "\"catCoin\":(\\d+)").Groups[1].Value + "\n", shows[0]);
        Assert.Contains("columnItems/viewitem1/lv = 1", shows[0]);
        Assert.DoesNotContain("columnItems/viewitem2/lv", shows[0]);
        Assert.Contains("taskName = 买动物\n", shows[1]);
        Assert.Matches("taskItem\\(Clone\\)#\\d/lbl_cur_progress = 2/\n", shows[1]);
        Assert.Contains("uiSignSystem/list0/taskName = 第1天", shows[1]);
        Assert.Contains("ui_map/list0/lbl_mapName = 猫咪小屋", shows[1]);
        Assert.Single(Directory.GetFiles(data, "head_*.png", SearchOption.AllDirectories));
    }

    [Fact]
    public void ClosingReturnsToTheScreenBelowAndClosingOneNotOnTopShowsATip()
    {
        // User's back is clicked while settings is still on top, so the close is refused with a
        // tip and the stack stays as it was. Closing settings then returns to the user screen, and
        // after wait 3 the tip is gone.
        string[] shows = Play(WeChat + "click UIManager/ui_column/viewCoin/btn_head\nclick UIManager/ui_user/btn_setup\nshow\n"
            + "click UIManager/ui_user/btn_back\nshow\nclick UIManager/ui_setting/btn_close\nshow\nwait 3\nshow\n");
        Assert.StartsWith("stack: ui_column > ui_user > ui_setting\n", shows[0]);
        Assert.StartsWith("stack: ui_column > ui_user > ui_setting\n", shows[1]);
        Assert.Contains("UIManager/ui_tips/lbl = 关闭UI时不正常 last UI_Setting: close uiUI_User", shows[1]);
        Assert.StartsWith("stack: ui_column > ui_user\n", shows[2]);
        Assert.DoesNotContain("ui_setting", Line(shows[2], "open:"));
        Assert.DoesNotContain("ui_tips", Line(shows[3], "open:"));
    }
}
