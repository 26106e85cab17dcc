/*
 * Each test builds one command script from the constants and Drag, runs it through Play on a fresh
 * player, and checks both the blocks printed by its show commands (in script order) and the
 * request log that Requests returns. Label lines are matched with their trailing \n, so lv = 1
 * cannot also match lv = 12. The last test edits a saved board on the server between two runs.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

// The board and economy jobs played from the player: merge and swap, sell, idle income, buy, shop, new level.
public class BoardJobTests : PlayerSession
{
    const string Bar = "UIManager/ui_column/mainBtnGroup/", Slot = "UIManager/ui_column/columnItems/viewitem";
    const string Buy = "click " + Bar + "btn_buy\n", CloseReward = "wait 3.5\nclick UIManager/ui_doubleReward/btn_close\n";

    /// <summary>
    /// A number as target is a slot index and gets the Slot prefix; any other target is used as a
    /// full path. So Drag(0, 1) drags viewitem0 onto viewitem1, and Drag(1, Bar + "btn_sell") drops
    /// slot 1 on the sell button.
    /// </summary>
    static string Drag(object from, object to) { return $"drag {Slot}{from} {(to is int ? Slot : "")}{to}\n"; }

    /// <summary>
    /// Parses the text after " = " on the first gold label line. int.Parse throws on a shortened
    /// value such as 1K, so this works only while the balance shows below 1000.
    /// </summary>
    static int Gold(string shown) { return int.Parse(Line(shown, "UIManager/ui_column/viewCoin/lbl_gold_coin = ").Split(" = ")[1]); }

    [Fact]
    public void MergingEqualCatsLevelsUpAndRecordsTheNewLevelUnequalOnesSwap()
    {
        // Three buys fill slots 0 to 2 with level-1 cats, and 0 onto 1 merges into a level-2 cat
        // in slot 1. After the reward closes, the level-2 cat is dropped on slot 2's level-1 cat
        // and they swap. Dropping slot 2 on itself then changes nothing.
        string[] shows = Play(WeChat + Buy + Buy + Buy + Drag(0, 1) + "show\n" + CloseReward + Drag(1, 2) + Drag(2, 2) + "wait 2\nshow\n");
        Assert.Contains(Slot + "1/lv = 2\n", shows[0]);
        Assert.DoesNotContain(Slot + "0/lv", shows[0]);
        Assert.Contains("UIManager/ui_doubleReward/lbl_main_content = 恭喜获得10小鱼干", shows[0]);
        Assert.Contains(Slot + "1/lv = 1\n", shows[1]);
        Assert.Contains(Slot + "2/lv = 2\n", shows[1]);
        Assert.Matches("key=213&.*animalId%22:2,.*\"code\":0", Requests());
    }

    [Fact]
    public void SellingACatRemovesItAndPaysItsSellGold()
    {
        // Slot 5 is empty, so dropping it on the sell button pays nothing. The gold difference of
        // exactly 50 is the one cat sold from slot 1.
        string[] shows = Play(WeChat + Buy + Buy + "show\n" + Drag(1, Bar + "btn_sell") + Drag(5, Bar + "btn_sell") + "show\n");
        Assert.Contains(Slot + "1/lv = 1\n", shows[0]);
        Assert.DoesNotContain(Slot + "1/lv", shows[1]);
        Assert.Contains(Slot + "0/lv = 1\n", shows[1]);
        Assert.Equal(Gold(shows[0]) + 50, Gold(shows[1]));
    }

    [Fact]
    public void EachCatPaysItsProductionAndGoldAndCatsReachTheServer()
    {
        string[] shows = Play(WeChat + Buy + Buy + Buy + Drag(0, 1) + "show\nwait 3\nshow\nwait 8\n");
        Assert.Equal(Gold(shows[0]) + 6 + 2, Gold(shows[1]));
        string log = Uri.UnescapeDataString(Requests());
        int saved = int.Parse(Regex.Matches(log, "key=210&.*\"coin\":\"(\\d+)\"").Last().Groups[1].Value);
        Assert.InRange(saved, Gold(shows[1]) + 8, Gold(shows[1]) + 16);
        Assert.Contains("p_index\\\":1,\\\"animal_id\\\":2}", Regex.Matches(log, "key=209&.*").Last().Value);
    }

    [Fact]
    public void BuyFillsTheFirstEmptySlotAtARisingPriceAdGoldWhenShortAndAFullBoardRefuses()
    {
        string more = string.Concat(Enumerable.Repeat(Buy + "click " + Bar + "btn_ad_get_gold\nclick UIManager/ui_doubleReward/lookBtn\nwait 1\n", 12));
        string[] shows = Play(WeChat + Buy + Buy + Drag(0, 5) + Buy + "show\n" + more + Buy + "show\n");
        Assert.Contains(Slot + "0/lv = 1\n", shows[0]);
        Assert.DoesNotContain(Slot + "2/lv", shows[0]);
        Assert.Contains(Bar + "lbl_buy_coin_value = 151\n", shows[0]);
        // The three opening cats plus nine more fill all twelve slots, ending at slot 11, and the
        // remaining buys get the no-space tip. That makes twelve bought, the buyCount of the last
        // key=220 request.
        Assert.Contains(Slot + "11/lv = 1\n", shows[1]);
        Assert.Contains("UIManager/ui_tips/lbl = 没有空位", shows[1]);
        string log = Requests();
        Assert.DoesNotContain("buyCount%22:1,", log);
        Assert.Contains("buyCount%22:12,", Regex.Matches(log, "key=220&.*").Last().Value);
    }

    [Fact]
    public void ShopRowsShowPriceAndLockARowBuysIntoTheBoardOrOffersAdGoldWhenShort()
    {
        const string Row = "UIManager/ui_Shop/scrollView/src_ui_sic(Clone)/oneLineShopItemList";
        string rowBuy = "click " + Row + "0/btn_buy\n";
        string[] shows = Play(WeChat + "click " + Bar + "btn_shop\nframes 1\nshow\nclick " + Row + "1/btn_buy\n" + rowBuy + "show\n"
            + string.Concat(Enumerable.Repeat(rowBuy, 6)) + "show\n");
        Assert.Contains(Row + "0/lbl_name = 1级猫\n" + Row + "0/lbl_price = 100\n" + Row + "0/btn_buy (click)\n", shows[0]);
        Assert.DoesNotContain(Row + "1/", shows[0]);
        Assert.Contains("src_ui_sic(Clone)#10/oneLineShopItemList0/spr_lock\n", shows[0]);
        // The figures fit prices of 100, 115, 132, 151, 173 and 198, each 15% above the last and
        // rounded down. 1000 − 100 leaves 900, and all six leave 131. The seventh price, 227, is
        // more than that, so the ad-gold offer for 227 opens over the shop.
        Assert.Contains(Row + "0/lbl_price = 115\n", shows[1]);
        Assert.Contains("UIManager/ui_Shop/lbl_curGoldCoin = 900\n", shows[1]);
        Assert.Contains(Slot + "0/lv = 1\n", shows[1]);
        Assert.DoesNotContain(Slot + "1/lv", shows[1]);
        Assert.StartsWith("stack: ui_column > ui_Shop > ui_doubleReward\n", shows[2]);
        Assert.Contains("UIManager/ui_doubleReward/lbl_main_content = 看视频+227钻石\n", shows[2]);
        Assert.Equal(131, Gold(shows[2]));
    }

    [Fact]
    public async Task ANewLevelOpensItsRewardUnlocksTheAnimalAndTheMapOfThatLevel()
    {
        Play(WeChat + Buy + Buy + "wait 1\n");
        string log = Requests();
        // Every level-1 cat in the last key=209 board save becomes level 5; %5C%22 and %7D are the
        // URL escapes of \" and }. Sent to the server's base address from its start line, this
        // stores two level-5 cats that the next run merges into level 6.
        string board = Regex.Matches(log, "/miaomiao/operation\\?key=209&\\S+").Last().Value.Replace("animal_id%5C%22:1%7D", "animal_id%5C%22:5%7D");
        using (HttpClient http = new HttpClient())
            await http.GetStringAsync(Regex.Match(log, "stand-in on (\\S+)").Groups[1].Value + board);
        string[] shows = Play("wait 2\nclick " + Bar + "btn_map\nclick UIManager/ui_map/btn_go\n" + CloseReward + "click UIManager/ui_map/btn_close\n"
            + Drag(0, 1) + "show\n" + CloseReward + "click " + Bar + "btn_shop\nframes 1\nshow\nclick UIManager/ui_Shop/mao/back/btn_close\nclick " + Bar + "btn_map\nframes 1\nshow\n");
        Assert.Contains(Slot + "1/lv = 6\n", shows[0]);
        Assert.Contains("UIManager/ui_doubleReward/lbl_main_content = 恭喜获得30小鱼干", shows[0]);
        Assert.Contains("src_ui_sic(Clone)#1/oneLineShopItemList2/lbl_name = 6级猫\n", shows[1]);
        Assert.Contains("UIManager/ui_map/list1/lbl_desc = 6级猫 已解锁\n", shows[2]);
        Assert.Contains("UIManager/ui_map/list2/lbl_desc = 11级猫 未解锁\n", shows[2]);
    }
}
