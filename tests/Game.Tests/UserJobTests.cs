/*
 * Plays scripted sessions through the user panel and the panels it opens: invite codes, settings,
 * cash-out with WeChat binding and real-name signing, the cash-out log and the bag. It also covers
 * the developer panel and the protocol test sender. Script fragments are kept as constants and
 * composed into a single Play call per test. Assertions read the show snapshots and the server log
 * from Requests. Tests that need two players get the first player's invite code from
 * FirstPlayersCode, which deletes the saved prefs so the next Play logs in a new phone player.
 * InventoryExampleTests runs components directly on the engine host, with no play session.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The user panel and what opens from it: invite codes, settings, cash-out with binding and signing, its log, the bag;
// and the developer panel.
public class UserJobTests : PlayerSession
{
    /// <summary>
    /// Head opens the user panel from the coin bar, and GetMoney goes on to the cash-out panel.
    /// </summary>
    const string Head = "click UIManager/ui_column/viewCoin/btn_head\nwait 1\n";
    const string Phone = Accept + "click UIManager/ui_login/btn_phone\nwait 2\n";
    const string GetMoney = Head + "click UIManager/ui_user/btn_get_money\nframes 1\n";
    const string Exchange = "click UIManager/ui_getMoney/exchangeCash\nframes 1\n";
    /// <summary>
    /// Cash0 picks the first amount and then presses exchange. Exchange alone presses exchange with
    /// whatever is chosen.
    /// </summary>
    const string Cash0 = "click UIManager/ui_getMoney/cash0/btnObject\n" + Exchange;
    /// <summary>
    /// Sign enters a name and an 18-character ID number, confirms, and waits for the signing to
    /// finish.
    /// </summary>
    const string Sign = "type UIManager/ui_confirm/lbl_name 张三\ntype UIManager/ui_confirm/lbl_ID 11010119900307123X\n"
        + "click UIManager/ui_confirm/btn_ok\nwait 3\n";

    static string Invite(string code)
    {
        // Types the code into the invite field and confirms it.
        return $"type UIManager/ui_user/subInputInviteUI/subInputInviteUI_lbl_code {code}\nclick UIManager/ui_user/subInputInviteUI/subInputInviteUI_btnOK\nwait 1\n";
    }

    // A first player (WeChat) reads its invite code; the save is wiped so a second one (phone) starts on this device.
    string FirstPlayersCode()
    {
        // Line finds the snapshot line that starts with the label path, and the text after " = "
        // is the code.
        string code = Line(Play(WeChat + Head + "show\n")[0], "UIManager/ui_user/lbl_friend_code = ").Split(" = ")[1];
        // Deleting playerprefs.json under data makes the next Play start without the first
        // player's login.
        File.Delete(Path.Combine(data, "playerprefs.json"));
        return code;
    }

    [Fact]
    public void UserPanelShowsTheOwnCodeRefusesAWrongLengthAndTakesAFriendsCodeOnce()
    {
        string code = FirstPlayersCode();
        // The invite is tried three times: with the first character dropped, then in full, then in
        // full again.
        string[] shows = Play(Phone + Head + "show\nclick UIManager/ui_user/btn_show_my_code\nclick UIManager/ui_user/btn_copy\nshow\n"
            + "click UIManager/ui_user/btn_fenxiang\n" + Invite(code.Substring(1)) + "show\n" + Invite(code) + "show\nclick UIManager/ui_user/btn_fenxiang\n" + Invite(code) + "show\n");
        Assert.DoesNotContain("subInviteUI", shows[0]);
        Assert.DoesNotContain("subInputInviteUI", shows[0]);
        string own = Line(shows[1], "UIManager/ui_user/lbl_friend_code = ").Split(" = ")[1];
        Assert.NotEqual(code, own);
        Assert.Contains("UIManager/ui_user/subInviteUI/subInviteUI_lbl_my_code = " + own + "\n", shows[1]);
        Assert.Contains("UIManager/ui_user/lbl_cur_lv = 1\n", shows[1]);
        Assert.Contains("UIManager/ui_tips/lbl = 复制成功", shows[1]);
        Assert.Contains("UIManager/ui_tips/lbl = 请输入正确的邀请码", shows[2]);
        Assert.Contains("UIManager/ui_tips/lbl = 获得1000小鱼干", shows[3]);
        Assert.Contains("UIManager/ui_user/lbl_cur_cat_coin = 1000\n", shows[3]);
        Assert.DoesNotContain("UIManager/ui_user/subInputInviteUI", shows[3]);
        Assert.Contains("UIManager/ui_tips/lbl = 已经使用过邀请码", shows[4]);
        Assert.Contains("UIManager/ui_user/lbl_cur_cat_coin = 1000\n", shows[4]);
        // Two 222 requests are expected for three attempts, because the short code is refused
        // without being sent.
        Assert.Equal(2, Regex.Matches(Requests(), "key=222&").Count);
    }

    [Fact]
    public void SettingsShowTheNameTheHighestLevelAndTheVersion()
    {
        // Two bought cats merged once give a highest level of 2. The settings panel should report
        // that level, the WeChat user name and Application.version.
        string[] shows = Play(WeChat + "click UIManager/ui_column/mainBtnGroup/btn_buy\nclick UIManager/ui_column/mainBtnGroup/btn_buy\n"
            + "drag UIManager/ui_column/columnItems/viewitem0 UIManager/ui_column/columnItems/viewitem1\n" + Head
            + "click UIManager/ui_user/btn_setup\nshow\n");
        Assert.Matches("UIManager/ui_setting/lbl_name = 微信用户\\d+\n", shows[0]);
        Assert.Contains("UIManager/ui_setting/lbl_lv = 2\n", shows[0]);
        Assert.Contains("UIManager/ui_setting/lbl_editor = " + Application.version, shows[0]);
    }

    [Fact]
    public void CashOutAsksForAnAmountBindingAndSigningThenTakesTheCatCoinAndRefusesTooMuch()
    {
        RestartServer(Rich);
        // The flow presses exchange with no amount chosen and then without a binding. After
        // binding it reaches the confirm dialog, and after signing it succeeds and spends the cat
        // coin. A second amount is then refused for lack of cat coin.
        string[] shows = Play(Phone + GetMoney + Exchange + "show\n" + Cash0 + "show\nclick UIManager/ui_getMoney/btn_binding_wx\nwait 1\n"
            + Exchange + "show\n" + Sign + Exchange + "wait 1\nshow\nclick UIManager/ui_getMoney/cash1/btnObject\n" + Exchange + "show\n");
        Assert.Contains("UIManager/ui_tips/lbl = 请选择兑现的金额", shows[0]);
        Assert.Contains("UIManager/ui_tips/lbl = 请先绑定微信", shows[1]);
        Assert.StartsWith("stack: ui_column > ui_user > ui_getMoney > ui_confirm\n", shows[2]);
        Assert.Contains("UIManager/ui_getMoney/lbl_wx_name = 微信用户", shows[2]);
        Assert.Contains("UIManager/ui_tips/lbl = 提现申请成功", shows[3]);
        Assert.Contains("UIManager/ui_getMoney/lbl_cur_cat_coin = 0\n", shows[3]);
        Assert.Contains("UIManager/ui_tips/lbl = 猫币不足", shows[4]);
        Assert.Matches("key=4&.*\"code\":0", Requests());
        Assert.Single(Regex.Matches(Requests(), "key=100&.*\"code\":0"));
    }

    [Fact]
    public void RealNameIsCheckedThenSigningIsPolledUntilSigned()
    {
        // The first ID has only 15 characters. The server answers key 6 with code -6, and the
        // confirm dialog stays open.
        string[] shows = Play(WeChat + GetMoney + Cash0 + "type UIManager/ui_confirm/lbl_name 张三\n"
            + "type UIManager/ui_confirm/lbl_ID 110101199003071\nclick UIManager/ui_confirm/btn_ok\nwait 1\nshow\n" + Sign + "show\n");
        Assert.StartsWith("stack: ui_column > ui_user > ui_getMoney > ui_confirm\n", shows[0]);
        Assert.Contains("UIManager/ui_tips/lbl = 认证失败,请重新认证", shows[0]);
        Assert.StartsWith("stack: ui_column > ui_user > ui_getMoney\n", shows[1]);
        Assert.Contains("UIManager/ui_tips/lbl = 第三方身份证绑定成功", shows[1]);
        // After a valid ID, the signing status (key 8) is polled and moves from cardFlag 1 to 2.
        Assert.Matches("key=6&.*\"code\":-6(.|\n)*key=6&.*\"code\":0(.|\n)*key=8&.*\"cardFlag\":1(.|\n)*key=8&.*\"cardFlag\":2", Requests());
    }

    [Fact]
    public void CashOutLogListsTheOrderUnderPendingAndNotUnderDone()
    {
        RestartServer(Rich);
        // After one cash-out, the log's pending tab lists the 5.00 order. The other tab is empty,
        // and the log is fetched with a single 102 request.
        string[] shows = Play(WeChat + GetMoney + Cash0 + Sign + Exchange + "wait 1\nclick UIManager/ui_getMoney/btn_exchangeLog\nwait 1\nshow\n"
            + "click UIManager/ui_takeCashLog/btn_exchange\nshow\nclick UIManager/ui_takeCashLog/btn_exchangeing\nshow\n");
        Assert.StartsWith("stack: ui_column > ui_user > ui_takeCashLog\n", shows[0]);
        Assert.Contains("ui_takeCashLog/scrolView/res(Clone)/lbl_sta = 正在兑换5.00元红包券\n", shows[0]);
        Assert.DoesNotContain("res(Clone)", shows[1]);
        Assert.Contains("ui_takeCashLog/scrolView/res(Clone)/lbl_sta = 正在兑换5.00元红包券\n", shows[2]);
        Assert.Single(Regex.Matches(Requests(), "key=102&"));
    }

    [Fact]
    public void MyBagListsTheCatCoinLogWithCurrentTotalAndTodaysCatCoin()
    {
        string code = FirstPlayersCode();
        string[] shows = Play(Phone + Head + "click UIManager/ui_user/btn_fenxiang\n" + Invite(code)
            + "click UIManager/ui_user/btn_my_money\nwait 1\nshow\n");
        // The 1000 from the friend's code is the only cat coin, so current, total and today's
        // amounts all equal 1000.
        Assert.Contains("UIManager/ui_mybag/lbl_cur_cat_coin = 1000\n", shows[0]);
        Assert.Contains("UIManager/ui_mybag/lbl_all_cat_coin = 1000\n", shows[0]);
        Assert.Contains("UIManager/ui_mybag/lbl_cur_day_cat_coin = 1000\n", shows[0]);
        Assert.Contains("ui_mybag/scrollView/res(Clone)/lbl_title = 邀请好友\n", shows[0]);
        Assert.Contains("ui_mybag/scrollView/res(Clone)/lbl_value = +1000\n", shows[0]);
    }

    [Fact]
    public void DeveloperPanelLabelsItsGroupsAndClearingTheDataMakesTheNextStartAFirstOne()
    {
        const string Group = "click GzNode/testLogin/functionList/fun", Button = "click GzNode/testLogin/buttongroup/fun";
        // After activating GzNode, group 1 is opened and its first two buttons are clicked. Group
        // 5 button 1 is then clicked, and group 1 button 3 clears the data.
        string[] shows = Play(WeChat + "activate GzNode\nframes 1\nclick GzNode/testLogin\n" + Group + "1\nshow\n" + Button + "1\n" + Button + "2\n"
            + Group + "5\n" + Button + "1\nwait 1\nshow\n" + Group + "1\n" + Button + "3\n");
        Assert.Contains("GzNode/testLogin/buttongroup/fun1/Label = 保存\n", shows[0]);
        Assert.Contains("GzNode/testLogin/buttongroup/fun3/Label = 清除\n", shows[0]);
        Assert.Contains("GzNode/funTypeLbl = 头条奖励", shows[1]);
        Assert.Contains("GzNode/testLogin/buttongroup/fun1/Label = 读取\n", shows[1]);
        Assert.StartsWith("stack: ui_column\n", shows[1]);
        // After the clear, the next start opens on login and privacy, as on a first start.
        Assert.StartsWith("stack: ui_login > ui_privacy\n", Play("frames 3\nshow\n")[0]);
    }

    [Fact]
    public void ProtocolTestSenderSendsTheTickedProtocol()
    {
        Play(WeChat + "tick TestProtocolContent workId 1\ntick TestProtocolContent sendProtocol204\nwait 1\n");
        // The ticked workId 1 appears in the one 204 request sent.
        Assert.Matches("key=204&.*workId%22:1%7D", Assert.Single(Regex.Matches(Requests(), "key=204&.*")).Value);
    }
}

// The NGUI inventory example, which the game's scene does not hold.
public class InventoryExampleTests
{
    [Fact]
    public void EquipItemsEquipsByIdAtStartAndEquipRandomItemOnClick()
    {
        EngineHost.Reset();
        // InvDatabase.list is static and is cleared so that databases from other tests are not
        // searched.
        InvDatabase.list.Clear();
        InvDatabase db = new GameObject("db").AddComponent<InvDatabase>();
        db.items.Add(new InvBaseItem { id = 0, slot = InvBaseItem.Slot.Weapon });
        db.items.Add(new InvBaseItem { id = 7, slot = InvBaseItem.Slot.Shield });
        GameObject hero = new GameObject("hero");
        // Id 7 is in the database but id 99 is not. The assertions check that 7 lands in the
        // shield slot and that EquipItems removes itself after the tick.
        hero.AddComponent<EquipItems>().itemIDs = new[] { 7, 99 };
        EngineHost.Tick(0.05f);
        InvEquipment equipment = hero.GetComponent<InvEquipment>();
        Assert.Equal(7, equipment.GetItem(InvBaseItem.Slot.Shield).baseItemID);
        Assert.Null(hero.GetComponent<EquipItems>());

        // With only item 0 left, the random pick has one candidate, so the weapon slot must hold
        // db.items[0].
        db.items.RemoveAt(1);
        GameObject button = new GameObject("button");
        button.AddComponent<EquipRandomItem>().equipment = equipment;
        UIEventListener.Get(button).Click();
        Assert.Same(db.items[0], equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem);
    }
}
