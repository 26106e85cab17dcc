/*
 * Besides whole scripts through Play, these tests work the server directly. Ask sends an operation
 * as the signed-in player, using the userId and token the player wrote to playerprefs.json, so it
 * needs an earlier login run. Away moves the server's clock forward. Live keeps one player
 * running, so server changes and time away can land between its commands.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

// Jobs 14-16, 19, 20 and 24: the combo double level, the double reward, ads, offline earnings, speed-up, the fly box.
public class RewardJobTests : PlayerSession
{
    const string Box = "click UIManager/ui_column/boxEffect/effectObject\n";

    /// <summary>
    /// The first http URL after "on " in the server log. Requests polls until the log stops
    /// growing, so each read takes at least one 200 ms pause.
    /// </summary>
    string Front => Regex.Match(Requests(), @"on (http://\S+)").Groups[1].Value;

    void Get(string path)
    {
        // Blocks until the answer arrives. A non-success status makes GetStringAsync throw, and
        // Wait raises that as an AggregateException that fails the test.
        using (HttpClient http = new HttpClient()) http.GetStringAsync(Front + path).Wait();
    }

    // The server asked as the signed-in player: gives the account a state that takes long to play to.
    void Ask(int key, string content)
    {
        // login_user_info holds a JSON document stored as a string, so it is parsed a second time
        // to reach userId and token.
        JsonNode user = JsonNode.Parse((string)JsonNode.Parse(File.ReadAllText(Path.Combine(data, "playerprefs.json")))["login_user_info"]);
        Get($"/miaomiao/operation?key={key}&protocolVer=1&userId={user["userId"]}&token={user["token"]}&content={Uri.EscapeDataString(content)}");
    }

    // The player is away: the server's clock moves on.
    void Away(int seconds) { Get("/clock?wait=" + seconds); }

    static int Gold(string shown) { return int.Parse(Line(shown, "UIManager/ui_column/viewCoin/lbl_gold_coin").Split(" = ")[1]); }

    // A player run the test talks to between commands; Show runs them and returns what a `show` after them prints.
    sealed class Live : IDisposable
    {
        readonly Process p;

        public Live(string front, string data)
        {
            p = Start("Player.dll", $"--server {front} --data \"{data}\"");
        }

        public string Show(string commands)
        {
            // Each call ends with show, so there is a block to read. Without Flush the commands
            // could stay buffered while ReadLine waits for output that never comes.
            p.StandardInput.Write(commands + "show\n");
            p.StandardInput.Flush();
            StringBuilder shown = new StringBuilder();
            // Stops at the first empty line, which ends a show block, or at end of stream.
            // Commands that contain their own show would therefore return that earlier block.
            for (string l; !string.IsNullOrEmpty(l = p.StandardOutput.ReadLine());) shown.Append(l + "\n");
            return shown.ToString();
        }

        public void Dispose()
        {
            p.StandardInput.Close();
            p.WaitForExit();
        }
    }

    // Level 7 reached and twelve level-3 cats in the pen: merging a pair into level 4 offers the double level by chance.
    // Returns the run showing the offer and the merged slot.
    (Live, int) ComboOffer()
    {
        // Twelve entries, slot i holding a level-3 cat, e.g.
        // {"column_id":0,"p_index":0,"animal_id":3}. The array is sent as the catStr string.
        string pen = "{\"datas\":[" + string.Join(",", Enumerable.Range(0, 12).Select(i => $"{{\"column_id\":{i},\"p_index\":{i},\"animal_id\":3}}")) + "]}";
        // The offer comes by chance, so each of up to five attempts resets the pen through key 209
        // and starts a new run. Each run tries six merges, 0 onto 1 up to 10 onto 11, for up to
        // thirty chances. The winning run is returned still open, for the caller to dispose.
        for (int attempt = 0; attempt < 5; attempt++)
        {
            Ask(209, new JsonObject { ["catStr"] = pen }.ToJsonString());
            Live live = new Live(Front, data);
            live.Show("wait 2\n");
            for (int i = 1; i < 12; i += 2)
                if (live.Show($"drag UIManager/ui_column/columnItems/viewitem{i - 1} UIManager/ui_column/columnItems/viewitem{i}\n")
                    .StartsWith("stack: ui_column > ui_comboDoubleLv\n"))
                    return (live, i);
            live.Dispose();
        }
        throw new Exception("no double level offered");
    }

    [Fact]
    public void ComboDoubleLevelByAdLevelsTwiceAndSends218WithTheAdClosingWithout()
    {
        Play(WeChat);
        // The key=213 request records level 7 as reached for the account that Play signed in, as
        // ComboOffer requires.
        Ask(213, "{\"animalId\":7,\"tansId\":null}");
        foreach (bool watch in new[] { true, false })
        {
            (Live live, int slot) = ComboOffer();
            using (live)
            {
                string shown = live.Show(watch ? "click UIManager/ui_comboDoubleLv/btn_ok\nwait 1\n" : "wait 4\nclick UIManager/ui_comboDoubleLv/btn_close\nwait 1\n");
                Assert.StartsWith("stack: ui_column\n", shown);
                Assert.Contains($"columnItems/viewitem{slot}/lv = {(watch ? 5 : 4)}\n", shown);
            }
            // . does not cross lines, so the key=218 line itself must carry a digits_digits id
            // after watching and null after closing. The second pass still sees the first pass's
            // line.
            Assert.Matches(watch ? "key=218&.*%22tansId%22:%22\\d+_\\d+%22" : "key=218&.*%22tansId%22:null", Requests());
        }
    }

    [Fact]
    public void DoubleRewardWatchedPaysTwiceClosedPaysOnceAndEachPathSettles()
    {
        // Merging two bought cats opens a reward of 10 already credited, and watching adds 10
        // more, making 20. The task button then opens a reward of 20, which is closed unwatched
        // and paid once, so cat coin goes from 20 to 40 and the task screen is back on top.
        string[] shows = Play(WeChat + "click UIManager/ui_column/mainBtnGroup/btn_buy\nclick UIManager/ui_column/mainBtnGroup/btn_buy\n"
            + "drag UIManager/ui_column/columnItems/viewitem0 UIManager/ui_column/columnItems/viewitem1\nshow\n"
            + "click UIManager/ui_doubleReward/btn_get\nwait 1\nshow\nclick UIManager/ui_column/mainBtnGroup/btn_task\nwait 1\nshow\n"
            + "wait 4\nclick UIManager/ui_doubleReward/btn_close\nwait 1\nshow\n");
        Assert.Contains("UIManager/ui_doubleReward/lbl_main_content = 恭喜获得10小鱼干\n", shows[0]);
        Assert.Contains("lbl_cat_coin = 10\n", shows[0]);
        Assert.StartsWith("stack: ui_column\n", shows[1]);
        Assert.Contains("lbl_cat_coin = 20\n", shows[1]);
        Assert.Contains("UIManager/ui_doubleReward/lbl_main_content = 恭喜获得20小鱼干\n", shows[2]);
        Assert.StartsWith("stack: ui_column > ui_task\n", shows[3]);
        Assert.Contains("lbl_cat_coin = 40\n", shows[3]);
        string log = Requests();
        Assert.Matches("key=213&.*%22tansId%22:%22\\d+_\\d+%22.*\"rewardNum\":\"20\",\"num\":\"2\"", log);
        Assert.Matches("key=206&.*%22tansId%22:null.*\"code\":0", log);
    }

    [Fact]
    public void AdLimitRefusesWithItsTipAndTheBannerShowsWhileTheOfferIsOpen()
    {
        Play(WeChat);
        for (int i = 0; i < 30; i++) Ask(212, "");
        // The box pays its 60 when the dialog opens (1000 + 60, shown 1.06K). The refused ad adds
        // nothing and leaves the dialog open, and closing it removes the banner.
        string[] shows = Play("wait 2\nshow\n" + Box + "show\nclick UIManager/ui_doubleReward/btn_get\nwait 1\nshow\n"
            + "wait 4\nclick UIManager/ui_doubleReward/btn_close\nshow\n");
        Assert.DoesNotContain("banner ad\n", shows[0]);
        Assert.Contains("banner ad\n", shows[1]);
        Assert.StartsWith("stack: ui_column > ui_doubleReward\n", shows[2]);
        Assert.Contains("UIManager/ui_tips/lbl = 今日广告次数已看完", shows[2]);
        Assert.Contains("lbl_gold_coin = 1.06K\n", shows[2]);
        Assert.StartsWith("stack: ui_column\n", shows[3]);
        Assert.DoesNotContain("banner ad\n", shows[3]);
    }

    [Fact]
    public void OfflineGoldIsOfferedWithItsAdOnAStartAfterTimeAwayAndOnResume()
    {
        Play(WeChat);
        // After 600 s away, the start offers 600 to 700 gold. Watching doubles it, and the
        // expected label is built with getShowString itself: e.g. 620 gives 1000 + 1240 = 2240,
        // shown 2.24K.
        Away(600);
        using (Live live = new Live(Front, data))
        {
            string shown = live.Show("wait 2\n");
            Assert.StartsWith("stack: ui_column > ui_offline\n", shown);
            int offline = int.Parse(Line(shown, "UIManager/ui_offline/lbl_off_line_get_value").Split(" = ")[1]);
            Assert.InRange(offline, 600, 700);
            shown = live.Show("click UIManager/ui_offline/btn_get\nwait 1\n");
            Assert.StartsWith("stack: ui_column\n", shown);
            Assert.Contains("lbl_gold_coin = " + (1000 + 2 * offline).ToString().getShowString() + "\n", shown);
            // The save made on going to the background reaches the server before the time away.
            live.Show("pause\nwait 1\n");
            Assert.Contains("key=212&", Requests());
            Away(900);
            shown = live.Show("resume\nwait 1\nclick UIManager/ui_column/mainBtnGroup/btn_shop\nclick UIManager/ui_Shop/mao/back/btn_close\n");
            Assert.StartsWith("stack: ui_column > ui_offline\n", shown);
            Assert.InRange(int.Parse(Line(shown, "UIManager/ui_offline/lbl_off_line_get_value").Split(" = ")[1]), 900, 1000);
        }
    }

    [Fact]
    public void SpeedUpRefusedWithTooLittleCatCoinByAdDoublesProductionAndCountsDownOnTheBar()
    {
        // Blocks 0 to 4 come from the first run and 5 and 6 from the second, on the same data. One
        // cat earns unaided for 30 s between blocks 0 and 1. After the cat-coin speed-up is
        // refused, the ad one shows 299 after wait 1, and the 30 s from 299 to 269 must earn
        // exactly twice as much.
        string[] shows = Play(WeChat + "click UIManager/ui_column/mainBtnGroup/btn_buy\nshow\nwait 30\nshow\n"
            + "click UIManager/ui_column/mainBtnGroup/btn_accelerate\nclick UIManager/ui_accelerate/btn_default\nshow\n"
            + "click UIManager/ui_accelerate/btn_ad\nwait 1\nshow\nwait 30\nshow\n").Concat(Play("wait 2\nshow\nwait 270\nshow\n")).ToArray();
        Assert.Contains("UIManager/ui_tips/lbl = 猫币不足，无法加速\n", shows[2]);
        Assert.StartsWith("stack: ui_column > ui_accelerate\n", shows[2]);
        Assert.StartsWith("stack: ui_column\n", shows[3]);
        Assert.Contains("mainBtnGroup/lbl_accelerate_time = 299\n", shows[3]);
        Assert.Contains("mainBtnGroup/lbl_accelerate_time = 269\n", shows[4]);
        Assert.Equal(2 * (Gold(shows[1]) - Gold(shows[0])), Gold(shows[4]) - Gold(shows[3]));
        // Quit at 269 s left: the next start counts on from there.
        Assert.Contains("mainBtnGroup/lbl_accelerate_time = 267\n", shows[5]);
        // The second run's wait 2 leaves 267, and the next 270 s take the count past zero, so its
        // label is gone.
        Assert.DoesNotContain("lbl_accelerate_time", shows[6]);
        Assert.Contains("key=212&", Requests());
    }

    [Fact]
    public void FlyBoxTapPaysThroughTheDoubleRewardAndSends201()
    {
        string[] shows = Play(WeChat + Box + "show\nclick UIManager/ui_doubleReward/btn_get\nwait 1\nshow\n"
            + Box + "wait 4\nclick UIManager/ui_doubleReward/btn_close\nwait 1\nshow\n");
        // Each box pays 60 on opening (1.06K), watching adds 60 (1.12K), and the second box,
        // closed unwatched, pays once (1.18K). key=201 reports the first with an id, num 2 and
        // count 1, and the second with a null id, num 1 and count 2.
        Assert.Contains("UIManager/ui_doubleReward/lbl_main_content = 恭喜获得60钻石\n", shows[0]);
        Assert.Contains("lbl_gold_coin = 1.06K\n", shows[0]);
        Assert.Contains("lbl_gold_coin = 1.12K\n", shows[1]);
        Assert.StartsWith("stack: ui_column\n", shows[2]);
        Assert.Contains("lbl_gold_coin = 1.18K\n", shows[2]);
        string log = Requests();
        Assert.Matches("key=201&.*%22tansId%22:%22\\d+_\\d+%22.*\"num\":\"2\",\"count\":1", log);
        Assert.Matches("key=201&.*%22tansId%22:null.*\"num\":\"1\",\"count\":2", log);
    }
}
