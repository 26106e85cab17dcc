/*
 * Plays scripted sessions through PlayerSession to check the task list, the daily sign-in, work
 * jobs, maps, the shake draw, the first-start guide and the neon light. Each test builds a command
 * script of clicks, drags, typed text, frame steps, waits and show snapshots. It passes the script
 * to Play and checks the returned snapshots along with the server request log from Requests. A
 * later Play call in the same test continues from the save and server left by the earlier one.
 * That is how the tests check what a second start shows.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// Tasks, sign-in, work, maps and the shake played from the player; the guide and the neon light.
public class TaskJobTests : PlayerSession
{
    /// <summary>
    /// Bar is the click prefix for the main button group, and Row is the path of a cloned task
    /// entry in the task list.
    /// </summary>
    const string Bar = "click UIManager/ui_column/mainBtnGroup/", Row = "UIManager/ui_task/scrollView/taskItem(Clone)";
    /// <summary>
    /// Closes the double-reward popup that a reward opens. Scripts insert it wherever a reward is
    /// expected before the next click.
    /// </summary>
    const string CloseReward = "wait 4\nclick UIManager/ui_doubleReward/btn_close\nframes 1\n";

    [Fact]
    public void TasksListReadyOnesFirstAdvanceByPlayPayOnceAndTheRedDotFollows()
    {
        // This test opens tasks only after two purchases, so the buy-animal task already shows
        // progress 2 and the red dot is set beforehand.
        string[] shows = Play(WeChat + Bar + "btn_buy\n" + Bar + "btn_buy\nshow\n" + Bar + "btn_task\nframes 1\n" + CloseReward + "show\n"
            + $"click {Row}/spr_btn_get\n" + CloseReward + "show\nclick UIManager/ui_task/btn_game_task\nframes 1\nshow\n"
            + "click UIManager/ui_task/bg/close\nframes 1\nshow\n");
        Assert.Contains("UIManager/ui_column/mainBtnGroup/task_red\n", shows[0]);
        Assert.Contains(Row + "/taskName = 每日登录\n" + Row + "/coin_value = 55\n" + Row + "/spr_btn_get (click)\n", shows[1]);
        Assert.Matches("taskName = 买动物\n.*\n.*\n.*lbl_cur_progress = 2/\n", shows[1]);
        // The claimed login task moves to clone #9 behind the entries that are still open. The cat
        // coin reaches 75, which is the sign-in reward of 20 plus this task's 55.
        Assert.Contains(Row + "#9/taskName = 每日登录\n" + Row + "#9/coin_value = 55\n" + Row + "#9/spr_btn_get_over\n", shows[2]);
        Assert.Contains("UIManager/ui_column/viewCoin/lbl_cat_coin = 75\n", shows[2]);
        Assert.Contains(Row + "/taskName = 合成5级猫\n", shows[3]);
        // Closing the list with nothing left to claim clears the red dot.
        Assert.DoesNotContain("task_red", shows[4]);
        string requests = Requests();
        Assert.Matches("key=208&.*questId%22:104,%22process%22:2,.*\"code\":0", requests);
        // Claiming pays once, so exactly one successful 207 request with questId 110 is expected.
        Assert.Single(Regex.Matches(requests, "key=207&.*questId%22:110,.*\"code\":0"));
    }

    [Fact]
    public void OpeningTasksSignsTodayInOnceWithItsReward()
    {
        string[] shows = Play(WeChat + Bar + "btn_task\nframes 1\nshow\n" + CloseReward + "show\nclick UIManager/ui_task/bg/close\n"
            + Bar + "btn_task\nframes 1\nshow\n");
        // The first opening of tasks pushes the sign-in reward above the task panel.
        Assert.StartsWith("stack: ui_column > ui_task > ui_doubleReward\n", shows[0]);
        Assert.Contains("UIManager/ui_doubleReward/lbl_main_content = 恭喜获得20小鱼干\n", shows[0]);
        Assert.Contains("UIManager/ui_column/viewCoin/lbl_cat_coin = 20\n", shows[1]);
        // After signing in, today's entry shows no coin value and the next day's entry offers 40.
        Assert.DoesNotContain("uiSignSystem/list0/coin_value", shows[1]);
        Assert.Contains("uiSignSystem/list1/coin_value = 40\n", shows[1]);
        Assert.StartsWith("stack: ui_column > ui_task\n", shows[2]);
        // A fresh start with a short wait still shows no reward popup, so the sign-in stays done
        // for the day, and the server sees a single 206.
        Assert.StartsWith("stack: ui_column > ui_task\n", Play("wait 2\n" + Bar + "btn_task\nframes 1\nshow\n")[0]);
        Assert.Single(Regex.Matches(Requests(), "key=206&.*\"code\":0"));
    }

    // The server's job 1 takes no time, so on the next start 200 says it is done; the client counts its own minute.
    [Fact]
    public void WorkCountsDownAllowsOneJobAtATimeAndPaysThroughTheDoubleReward()
    {
        RestartServer((file, text) => text.Replace("1\t搬砖\t1\t", "1\t搬砖\t0\t"));
        const string Job = "UIManager/ui_work/scrollView/src(Clone)";
        // After the first job starts, the second job's click (#1) is refused. The single 204
        // asserted below confirms that only one job was sent.
        string[] shows = Play(WeChat + Bar + "btn_work\nframes 1\nclick " + Job + "/btn_work\nframes 1\nclick " + Job + "#1/btn_work\nframes 1\nshow\n");
        Assert.Contains(Job + "/lbl_lastTime = 00:00:5", shows[0]);
        // This second Play is the next start, where the finished job offers its reward. Collecting
        // it pays through the double-reward popup and frees the work button again.
        shows = Play("wait 2\n" + Bar + "btn_work\nframes 1\nshow\nclick " + Job + "/btn_get_reward\nframes 1\nshow\nclick UIManager/ui_doubleReward/btn_get\nwait 2\nshow\n");
        Assert.Contains(Job + "/btn_get_reward (click)", shows[0]);
        Assert.Contains("UIManager/ui_doubleReward/lbl_main_content = 恭喜获得60钻石\n", shows[1]);
        Assert.Contains("UIManager/ui_column/viewCoin/lbl_gold_coin = 1.12K\n", shows[2]);
        Assert.Contains(Job + "/btn_work (click)", shows[2]);
        string requests = Requests();
        Assert.Single(Regex.Matches(requests, "key=204&"));
        // The 203 request carries a tansId made of two digit groups joined by an underscore.
        Assert.Matches("key=203&.*tansId%22:%22\\d+_\\d+%22.*\"code\":0", requests);
    }

    // Reaching level 6 by buying cats and merging equal ones, waiting for the gold in between.
    static string ToLevel6()
    {
        // lv tracks the cat level in each of the 12 column slots, and 0 marks an empty slot.
        StringBuilder s = new StringBuilder();
        int[] lv = new int[12];
        for (int i = 0, top = 1; i < 32; i++)
        {
            s.Append("wait 50\n" + Bar + "btn_buy\n");
            // Each purchase lands in the first empty slot. The loop then keeps dragging it onto
            // the lowest-indexed other slot of the same level, so merges cascade like a binary
            // carry. For example, the second purchase at slot 1 merges into slot 0, which reaches
            // level 2. After 32 purchases a single cat stands at level 6.
            int at = Array.IndexOf(lv, 0), o;
            lv[at] = 1;
            while ((o = Enumerable.Range(0, 12).Where(k => k != at && lv[k] == lv[at]).DefaultIfEmpty(-1).First()) >= 0)
            {
                s.Append($"drag UIManager/ui_column/columnItems/viewitem{at} UIManager/ui_column/columnItems/viewitem{o}\n");
                lv[at] = 0;
                // Each first-time level closes a reward popup, and levels reached before are not
                // rewarded again.
                if (++lv[o] > top)
                {
                    top = lv[o];
                    s.Append(CloseReward);
                }
                at = o;
            }
        }
        return s.ToString();
    }

    [Fact]
    public void MapsUnlockByLevelPayTheFirstVisitOnceAndRefuseALockedOne()
    {
        const string Map = "click UIManager/ui_map/";
        // The script clicks the level-11 map while locked, then visits map 0, then map 1 (first
        // visit, rewarded), then map 0 again. Only the first visit of each map shows a reward.
        string[] shows = Play(WeChat + Bar + "btn_map\nframes 1\nshow\n" + Map + "btn_close\n" + ToLevel6() + Bar + "btn_map\nframes 1\n"
            + Map + "list2/icon\nshow\n" + Map + "list0/icon\n" + Map + "btn_go\n" + CloseReward + Map + "list1/icon\nshow\n"
            + Map + "btn_go\nframes 1\nshow\n" + CloseReward + Map + "list0/icon\n" + Map + "btn_go\nframes 1\nshow\n");
        Assert.Contains("UIManager/ui_map/list0/lbl_desc = 1级猫 已解锁\n", shows[0]);
        Assert.Contains("UIManager/ui_map/list1/lbl_desc = 6级猫 未解锁\n", shows[0]);
        Assert.Contains("UIManager/ui_tips/lbl = 地图未解锁", shows[1]);
        Assert.Contains("UIManager/ui_map/list1/lbl_desc = 6级猫 已解锁\n", shows[2]);
        Assert.Contains("UIManager/ui_map/list2/lbl_desc = 11级猫 未解锁\n", shows[2]);
        Assert.Contains("UIManager/ui_doubleReward/lbl_main_content = 恭喜获得100小鱼干\n", shows[3]);
        Assert.StartsWith("stack: ui_column\n", shows[4]);
        string requests = Requests();
        // Two 214 requests are expected, for mapId 1 and then mapId 2. Returning to the first map
        // sends nothing new.
        Assert.Equal(2, Regex.Matches(requests, "key=214&").Count);
        Assert.Matches("key=214&.*mapId%22:1,.*\"code\":0(.|\n)*key=214&.*mapId%22:2,.*\"code\":0", requests);
    }

    [Fact]
    public void ShakePaysFreeAndAdDrawsUpToTheDaysLimitAndTheCatCoinDrawOnlyWithEnoughCatCoin()
    {
        const string Shake = "click UIManager/ui_shake/";
        // The free draw is clicked ten times in all before an eleventh click is refused. After a
        // map reward adds cat coin, the cat-coin draw is tried again.
        string[] shows = Play(WeChat + Bar + "btn_shake\n" + Shake + "subUI/btn_cat_shake\nshow\n" + Shake + "subUI/btn_default_shake\nwait 5\nshow\n"
            + string.Concat(Enumerable.Repeat(Shake + "subUI/btn_default_shake\nwait 5\n", 9)) + Shake + "subUI/btn_default_shake\nshow\n" + Shake + "btn_back\n"
            + Bar + "btn_map\nframes 1\nclick UIManager/ui_map/btn_go\n" + CloseReward + "click UIManager/ui_map/btn_close\n"
            + Bar + "btn_shake\n" + Shake + "subUI/btn_cat_shake\nwait 5\nshow\n");
        Assert.Contains("UIManager/ui_tips/lbl = 猫币不足", shows[0]);
        Assert.Contains("UIManager/ui_shake/ui_reward/lbl_reward_txt = 120钻石\n", shows[1]);
        Assert.Contains("UIManager/ui_shake/lbl_last_count = 看视频继续抽奖\n", shows[1]);
        Assert.Contains("UIManager/ui_column/viewCoin/lbl_cat_coin = 50\n", shows[2]);
        Assert.Contains("UIManager/ui_shake/lbl_last_count = 今天摇奖次数已用完,明天再试\n", shows[2]);
        Assert.Contains("UIManager/ui_tips/lbl = 免费次数已用尽,请等待刷新", shows[2]);
        Assert.Matches("UIManager/ui_column/viewCoin/lbl_cat_coin = (0|10)\n", shows[3]);
        string requests = Requests();
        // Eleven successful 205 requests are expected: ten default draws plus one cat-coin draw,
        // which carries type 2.
        Assert.Equal(11, Regex.Matches(requests, "key=205&.*\"code\":0").Count);
        Assert.Matches("key=205&.*type%22:2%7D.*\"code\":0", requests);
    }

    [Fact]
    public void GuideShowsOnTheFirstStartStepsThroughItsPicturesAndIsGoneAfter()
    {
        const string Next = "click UIManager/ui_guide/click\nframes 1\nshow\n";
        // Each guide click advances to the next picture, t2d0 to t2d2. The fourth snapshot and the
        // next start show no guide.
        string[] shows = Play(WeChat + "show\n" + Next + Next + Next);
        Assert.Contains("UIManager/ui_guide/click (click)", shows[0]);
        Assert.Contains("UIManager/ui_guide/texture [t2d0]\n", shows[0]);
        Assert.Contains("UIManager/ui_guide/texture [t2d1]\n", shows[1]);
        Assert.Contains("UIManager/ui_guide/texture [t2d2]\n", shows[2]);
        Assert.DoesNotContain("ui_guide", shows[3]);
        Assert.DoesNotContain("ui_guide", Play("wait 2\nshow\n")[0]);
    }

    [Fact]
    public void NeonLightCyclesItsPictures()
    {
        // The first snapshot comes after 7 frames, and each later one comes 5 frames after it. The
        // regex pulls out the picture name, which goes a1, a2, a3 and back to a1.
        string[] shows = Play("frames 7\nshow\nframes 5\nshow\nframes 5\nshow\nframes 5\nshow\n");
        Assert.Equal(new[] { "a1", "a2", "a3", "a1" }, shows.Select(s => Regex.Match(s, "ui_light/showTex \\[(\\w+)\\]").Groups[1].Value));
    }
}
