// Stand-in for the game's server (the host NetManager.http_front points at). Answers GET /miaomiao/operation?key=..
// with {key, code, message, data} computed from per-user state kept in memory, plus /miaomiao/testAd, the WeChat head
// images, the web signing page and /clock?wait=SECONDS (a test moves the server's clock on: the player's time away).
// Reward amounts come from the game's own tables (Resources/txt next to the program).
// Start: dotnet run --project stubs/GameServer -- PORT [TABLES_DIR]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

class User
{
    public string userId, token, openid, idNumber, coin, catStr = "", loginDate = "", signDay, inviteCode, invitedBy, day;
    public int cardFlag, catCoin, catCoinGet, catCoinGetToday, adCount, eggAdCount, flyBoxCount, loginCount, workId,
        animalLv = 1, mapLv, upgradeCount, firstOrder, inviteCount, inviteRewardFlag = 2, logIndex;
    public DateTime workStart, lastSeen;
    public List<JsonObject> log = new List<JsonObject>();
    public Dictionary<string, JsonObject> quests = new Dictionary<string, JsonObject>();
    public List<JsonNode> catBuy = new List<JsonNode>();
    public Dictionary<string, string> saved = new Dictionary<string, string>();
    public HashSet<string> usedTans = new HashSet<string>();
}

class Order
{
    public string orderId, userId;
    public int state, type;
    public DateTime date;
}

static class GameServer
{
    const int PayDelaySec = 60, ShakeCost = 100, InviteSelf = 1000, InviteFriend = 1000;
    static readonly Dictionary<string, User> users = new Dictionary<string, User>(), accounts = new Dictionary<string, User>();
    static readonly List<Order> orders = new List<Order>();
    static readonly Random rnd = new Random();
    static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    static readonly byte[] HeadPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");
    static string tables;
    static int lastUserId = 10000, lastOrderId = 0;
    static TimeSpan away;

    static void Main(string[] args)
    {
        tables = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "Resources", "txt");
        HttpListener http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        http.Start();
        Console.WriteLine("game server stand-in on http://127.0.0.1:" + args[0]);
        while (true)
        {
            HttpListenerContext ctx = http.GetContext();
            string path = ctx.Request.Url.AbsolutePath, host = "http://" + ctx.Request.Url.Authority;
            Dictionary<string, string> q = Query(ctx.Request.RawUrl);
            byte[] body;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            try
            {
                if (path.StartsWith("/head/"))
                {
                    ctx.Response.ContentType = "image/png";
                    body = HeadPng;
                }
                else if (path == "/miaomiao/sign")
                {
                    users[q["userId"]].cardFlag = 2;
                    ctx.Response.ContentType = "text/plain; charset=utf-8";
                    body = Encoding.UTF8.GetBytes("签约完成");
                }
                else if (path == "/miaomiao/testAd")
                    body = Encoding.UTF8.GetBytes(Reply(0, users.ContainsKey(q.GetValueOrDefault("userId", "")) ? 0 : -1, "ok"));
                else if (path == "/miaomiao/operation")
                    body = Encoding.UTF8.GetBytes(Operation(q, host, DateTime.UtcNow + away));
                else if (path == "/clock")
                    body = Encoding.UTF8.GetBytes(Reply(0, 0, (away += TimeSpan.FromSeconds(int.Parse(q["wait"]))).ToString()));
                else
                    body = Encoding.UTF8.GetBytes(Reply(0, -4, "unknown path"));
            }
            catch (Exception e)
            {
                body = Encoding.UTF8.GetBytes(Reply(0, -2, "bad request: " + e.Message));
            }
            Console.WriteLine(ctx.Request.RawUrl + " -> " + (ctx.Response.ContentType.StartsWith("image") ? "png" : Encoding.UTF8.GetString(body)));
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }

    // content is the raw JSON that CreateHttpParam appends last, so everything after "content=" belongs to it.
    static Dictionary<string, string> Query(string rawUrl)
    {
        Dictionary<string, string> q = new Dictionary<string, string>();
        int i = rawUrl.IndexOf('?');
        if (i < 0)
            return q;
        string s = rawUrl.Substring(i + 1);
        int c = ("&" + s).IndexOf("&content=");
        if (c >= 0)
        {
            q["content"] = Uri.UnescapeDataString(s.Substring(c + 8));
            s = s.Substring(0, Math.Max(c - 1, 0));
        }
        foreach (string part in s.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int e = part.IndexOf('=');
            if (e > 0)
                q[part.Substring(0, e)] = Uri.UnescapeDataString(part.Substring(e + 1));
        }
        return q;
    }

    static string Reply(int key, int code, string message, JsonNode data = null)
    {
        JsonObject o = new JsonObject { ["key"] = key, ["code"] = code, ["message"] = message };
        if (data != null)
            o["data"] = data;
        return o.ToJsonString();
    }

    static string Operation(Dictionary<string, string> q, string host, DateTime now)
    {
        int key = int.Parse(q["key"]);
        JsonNode c = q.TryGetValue("content", out string cs) && cs.Length > 0 ? JsonNode.Parse(cs) : null;
        User u;
        switch (key)
        {
            case 1:
                u = Account("phone:" + (string)c["phonenum"]);
                u.token = Guid.NewGuid().ToString("N");
                return Reply(key, 0, "ok", LoginData(u, host));
            case 9:
                // One-key login: the opToken stands for the device's phone number it resolves to.
                u = Account("phone:" + (string)(c["phonenum"] ?? c["opToken"]));
                u.token = Guid.NewGuid().ToString("N");
                return Reply(key, 0, "ok", LoginData(u, host));
            case 2:
                // The WeChat code stands for the openid it resolves to.
                u = Account("wx:" + (string)c["code"]);
                u.openid = (string)c["code"];
                u.token = Guid.NewGuid().ToString("N");
                return Reply(key, 0, "ok", LoginData(u, host));
        }
        // -1 on an unknown user or token: on key 7 any code but -8/-9 makes the client log in again.
        if (!users.TryGetValue(q.GetValueOrDefault("userId", ""), out u) || u.token != q.GetValueOrDefault("token"))
            return Reply(key, -1, "token无效");
        string day = now.ToLocalTime().ToString("yyyy-MM-dd");
        if (u.day != day)
        {
            u.day = day;
            u.adCount = u.eggAdCount = u.flyBoxCount = u.catCoinGetToday = 0;
            foreach (string k in u.quests.Where(p => (int)p.Value["questType"] == 0).Select(p => p.Key).ToList())
                u.quests.Remove(k);
        }
        string reply = Logged(key, c, u, host, now, day);
        if (key != 7 && key != 200)
            u.lastSeen = now;
        return reply;
    }

    static string Logged(int key, JsonNode c, User u, string host, DateTime now, string day)
    {
        string[] row;
        List<string[]> rows;
        switch (key)
        {
            case 7:
                return Reply(key, 0, "ok", LoginData(u, host));
            case 4:
                string code = (string)c["code"];
                if (accounts.TryGetValue("wx:" + code, out User other) && other != u)
                    return Reply(key, -402, "该微信已经被绑定");
                accounts["wx:" + code] = u;
                u.openid = code;
                return Reply(key, 0, "ok", WxInfo(u, host));
            case 6:
                if (string.IsNullOrEmpty((string)c["name"]) || !Regex.IsMatch((string)c["number"] ?? "", @"^\d{17}[\dXx]$"))
                    return Reply(key, -6, "身份信息错误");
                u.idNumber = (string)c["number"];
                return Reply(key, 0, "ok");
            case 8:
                // Queued (1) on the first poll after the ID check, signed (2) on the next.
                if (u.idNumber == null)
                    return Reply(key, -7, "未实名认证", new JsonObject { ["cardFlag"] = 0 });
                u.cardFlag = Math.Min(u.cardFlag + 1, 2);
                return Reply(key, 0, "ok", new JsonObject { ["cardFlag"] = u.cardFlag });
            case 11:
                return Reply(key, 0, "ok", new JsonObject { ["cardFlag"] = u.cardFlag });
            case 12:
                return Reply(key, 0, "ok", new JsonObject { ["cardFlag"] = u.cardFlag, ["signUrl"] = host + "/miaomiao/sign?userId=" + u.userId });
            case 100:
                int type = (int)c["type"];
                row = Rows("cash", true).FirstOrDefault(r => int.Parse(r[0]) == type);
                if (row == null)
                    return Reply(key, -501, "提现金额不存在");
                if (u.openid == null)
                    return Reply(key, -502, "请先绑定微信");
                if (u.cardFlag != 2)
                    return Reply(key, -503, "请先完成实名签约");
                if (u.catCoin < int.Parse(row[2]))
                    return Reply(key, -504, "小鱼干不足");
                if (int.Parse(row[3]) == 1)
                {
                    if (u.firstOrder == 1)
                        return Reply(key, -505, "首次提现已使用");
                    u.firstOrder = 1;
                }
                AddCat(u, -int.Parse(row[2]), 12, now);
                Order order = new Order { orderId = (++lastOrderId).ToString(), userId = u.userId, type = type, state = 1, date = now };
                orders.Add(order);
                return Reply(key, 0, "ok", new JsonObject { ["orderId"] = order.orderId });
            case 102:
                JsonArray list = new JsonArray();
                foreach (Order o in orders.Where(o => o.userId == u.userId))
                {
                    // Paid out PayDelaySec after the request.
                    if (o.state == 1 && now >= o.date.AddSeconds(PayDelaySec))
                        o.state = 2;
                    list.Add(new JsonObject
                    {
                        ["orderId"] = o.orderId, ["state"] = o.state, ["date"] = Ms(o.date), ["type"] = o.type,
                        ["gettime"] = Ms(o.state == 2 ? o.date.AddSeconds(PayDelaySec) : o.date),
                        ["queuing"] = o.state == 1 ? orders.TakeWhile(p => p != o).Count(p => p.state == 1) : 0,
                    });
                }
                return Reply(key, 0, "ok", new JsonObject { ["orderList"] = list });
            case 200:
                return Reply(key, 0, "ok", new JsonObject
                {
                    ["cardFlag"] = u.cardFlag, ["catStr"] = u.catStr, ["coin"] = u.coin, ["catCoin"] = u.catCoin,
                    ["catCoinGet"] = u.catCoinGet, ["catCoinGetToday"] = u.catCoinGetToday,
                    ["loginCount"] = u.loginCount, ["loginDate"] = u.loginDate, ["flyBoxCount"] = u.flyBoxCount,
                    ["adCount"] = u.adCount, ["eggAdCount"] = u.eggAdCount, ["workId"] = u.workId, ["workCountdown"] = WorkLeft(u, now),
                    ["animalLv"] = u.animalLv, ["mapLv"] = u.mapLv, ["lastHeartRequest"] = Ms(u.lastSeen),
                    ["offlineTime"] = u.lastSeen == default ? 0 : (int)(now - u.lastSeen).TotalSeconds,
                    ["upgradeCount"] = u.upgradeCount, ["firstOrder"] = u.firstOrder, ["inviteCode"] = u.inviteCode,
                    ["inviteCount"] = u.inviteCount, ["inviteRewardFlag"] = u.inviteRewardFlag,
                    ["questList"] = new JsonArray(u.quests.Values.Select(x => x.DeepClone()).ToArray()),
                    ["rewardRecordList"] = new JsonArray(u.log.Select(x => x.DeepClone()).ToArray()),
                });
            case 201:
                rows = Rows("fly_box_config", false);
                if (u.flyBoxCount >= rows.Count)
                    return Reply(key, -201, "今日宝箱已开完");
                row = rows[u.flyBoxCount++];
                JsonObject box = Grant(u, row[1] + ":" + row[2], 21, (string)c["tansId"], now);
                box["count"] = u.flyBoxCount;
                return Reply(key, 0, "ok", box);
            case 203:
                if (u.workId == 0 || WorkLeft(u, now) > 5)
                    return Reply(key, -203, "工作未完成");
                row = WorkRow(u.workId);
                u.workId = 0;
                return Reply(key, 0, "ok", Grant(u, row[3], 20, (string)c["tansId"], now));
            case 204:
                int workId = (int)c["workId"];
                if (u.workId != 0 || WorkRow(workId) == null)
                    return Reply(key, -204, "不能开始工作");
                u.workId = workId;
                u.workStart = now;
                return Reply(key, 0, "ok", new JsonObject { ["workCountdown"] = WorkLeft(u, now) });
            case 205:
                rows = Rows("egg_machine_config", false);
                if ((int)c["type"] == 1)
                {
                    if (u.eggAdCount >= rows.Count)
                        return Reply(key, -205, "今日次数已用完");
                    row = rows[u.eggAdCount++];
                }
                else
                {
                    if (u.catCoin < ShakeCost)
                        return Reply(key, -205, "小鱼干不足");
                    AddCat(u, -ShakeCost, 10, now);
                    row = rows[rnd.Next(rows.Count)];
                }
                return Reply(key, 0, "ok", Grant(u, row[1], 22, null, now));
            case 206:
                if (u.signDay == day)
                    return Reply(key, -206, "今日已签到");
                rows = Rows("task_config", false).Where(r => int.Parse(r[2]) == 2).ToList();
                int signIndex = u.loginCount % rows.Count;
                u.loginCount++;
                u.signDay = u.loginDate = day;
                Grant(u, rows[signIndex][5], 1 + signIndex, (string)c["tansId"], now);
                return Reply(key, 0, "ok");
            case 207:
                if (!u.quests.TryGetValue((int)c["questType"] + ":" + (int)c["questId"], out JsonObject quest) || (int)quest["status"] != 1)
                    return Reply(key, -207, "任务未完成或已领取");
                quest["status"] = 2;
                row = Rows("task_config", false).First(r => int.Parse(r[0]) == (int)c["questId"]);
                return Reply(key, 0, "ok", Grant(u, row[5], (int)c["questType"] == 1 ? 11 : 10, (string)c["tansId"], now));
            case 208:
                string questKey = (int)c["questType"] + ":" + (int)c["questId"];
                // A claimed task stays claimed.
                int oldStatus = u.quests.TryGetValue(questKey, out JsonObject old) ? (int)old["status"] : 0;
                u.quests[questKey] = new JsonObject
                {
                    ["questId"] = (int)c["questId"], ["process"] = (int)c["process"], ["questType"] = (int)c["questType"],
                    ["status"] = Math.Max(oldStatus, (int)c["status"]),
                };
                return Reply(key, 0, "ok");
            case 209:
                u.catStr = (string)c["catStr"];
                return Reply(key, 0, "ok");
            case 210:
                u.coin = (string)c["coin"];
                return Reply(key, 0, "ok");
            case 211:
                int cost = (int)c["catCoinCost"];
                if (cost < 0 || cost > u.catCoin)
                    return Reply(key, -211, "小鱼干不足");
                AddCat(u, -cost, (int)c["type"], now);
                return Reply(key, 0, "ok", new JsonObject { ["catCoin"] = u.catCoin });
            case 212:
                u.adCount++;
                return Reply(key, 0, "ok", new JsonObject { ["adCount"] = u.adCount });
            case 213:
                int lv = (int)c["animalId"];
                row = Rows("animal_constant", true).FirstOrDefault(r => int.Parse(r[1]) == lv);
                if (row == null || lv <= u.animalLv)
                    return Reply(key, -213, "等级奖励已领取");
                u.animalLv = lv;
                return Reply(key, 0, "ok", Grant(u, "1:" + row[10], 23, (string)c["tansId"], now));
            case 214:
                int mapId = (int)c["mapId"];
                row = Rows("map_config", false).FirstOrDefault(r => int.Parse(r[1]) == mapId);
                if (row == null || mapId <= u.mapLv || int.Parse(row[2]) > u.animalLv)
                    return Reply(key, -214, "地图奖励不可领取");
                u.mapLv = mapId;
                return Reply(key, 0, "ok", Grant(u, row[4], 24, (string)c["token"], now));
            case 215:
                return Reply(key, 0, "ok", new JsonObject { ["rewardRecordList"] = new JsonArray(u.log.Select(x => x.DeepClone()).ToArray()) });
            case 216:
                if ((int)c["type"] == 1)
                    u.saved.Clear();
                foreach (KeyValuePair<string, JsonNode> p in c["clientData"].AsObject())
                    u.saved[p.Key] = (string)p.Value;
                return Reply(key, 0, "ok");
            case 217:
                JsonObject data = new JsonObject();
                foreach (KeyValuePair<string, string> p in u.saved)
                    if ((int)c["type"] == 1 || c["keyList"].AsArray().Any(k => (string)k == p.Key))
                        data[p.Key] = p.Value;
                return Reply(key, 0, "ok", new JsonObject { ["clientData"] = data });
            case 218:
                u.upgradeCount++;
                return Reply(key, 0, "ok", new JsonObject { ["adValid"] = u.adCount, ["count"] = u.upgradeCount });
            case 219:
                return Reply(key, 0, "ok", new JsonObject { ["catBuyData"] = new JsonArray(u.catBuy.Select(x => x.DeepClone()).ToArray()) });
            case 220:
                foreach (JsonNode item in c["catBuyData"].AsArray())
                {
                    u.catBuy.RemoveAll(x => (int)x["animal_id"] == (int)item["animal_id"]);
                    u.catBuy.Add(item.DeepClone());
                }
                return Reply(key, 0, "ok");
            case 222:
                User inviter = users.Values.FirstOrDefault(x => x.inviteCode == (string)c["inviteCode"]);
                if (inviter == null)
                    return Reply(key, -601, "邀请码不存在");
                if (inviter == u)
                    return Reply(key, -602, "不能使用自己的邀请码");
                if (u.invitedBy != null)
                    return Reply(key, -603, "已经使用过邀请码");
                u.invitedBy = inviter.userId;
                u.inviteRewardFlag = 0;
                inviter.inviteCount++;
                AddCat(inviter, InviteFriend, 26, now);
                AddCat(u, InviteSelf, 26, now);
                return Reply(key, 0, "ok", new JsonObject { ["type"] = 1, ["rewardNum"] = InviteSelf.ToString(), ["num"] = "1" });
        }
        return Reply(key, -4, "unknown key");
    }

    static User Account(string account)
    {
        if (!accounts.TryGetValue(account, out User u))
        {
            u = new User { userId = (++lastUserId).ToString(), coin = Config("DEFAULT_GOLD_COIN", "1000") };
            u.catCoin = int.Parse(Config("DEFAULT_CAT_COIN", "0"));
            do
                u.inviteCode = new string(Enumerable.Range(0, 6).Select(i => "ABCDEFGHJKLMNPQRSTUVWXYZ23456789"[rnd.Next(32)]).ToArray());
            while (users.Values.Any(x => x.inviteCode == u.inviteCode));
            accounts[account] = u;
            users[u.userId] = u;
        }
        return u;
    }

    static JsonObject LoginData(User u, string host)
    {
        return new JsonObject { ["userId"] = u.userId, ["token"] = u.token, ["wxUserInfo"] = u.openid == null ? null : WxInfo(u, host), ["cardFlag"] = u.cardFlag };
    }

    static JsonObject WxInfo(User u, string host)
    {
        return new JsonObject { ["nickname"] = "微信用户" + u.userId, ["headimgurl"] = host + "/head/" + u.userId + ".png" };
    }

    // A reward cell is "type:value"; type 1 is cat coin, counted here. Gold (2) is the client's, synced by 210.
    // An unused ad transaction "<userId>_<seconds>" doubles the reward.
    static JsonObject Grant(User u, string reward, int getType, string tansId, DateTime now)
    {
        string[] p = reward.Split(':');
        int type = int.Parse(p[0]);
        int times = tansId != null && Regex.IsMatch(tansId, "^" + u.userId + @"_\d+$") && u.usedTans.Add(tansId) ? 2 : 1;
        string num = p[1].Trim();
        if (type == 1)
        {
            num = (int.Parse(num) * times).ToString();
            AddCat(u, int.Parse(num), getType, now);
        }
        return new JsonObject { ["type"] = type, ["rewardNum"] = num, ["num"] = times.ToString() };
    }

    static void AddCat(User u, int n, int getType, DateTime now)
    {
        u.catCoin += n;
        if (n > 0)
        {
            u.catCoinGet += n;
            u.catCoinGetToday += n;
        }
        u.log.Add(new JsonObject { ["index"] = ++u.logIndex, ["created"] = Ms(now), ["getType"] = getType, ["rewardNum"] = n });
    }

    static string[] WorkRow(int id)
    {
        return Rows("work", false).FirstOrDefault(r => int.Parse(r[0]) == id);
    }

    static int WorkLeft(User u, DateTime now)
    {
        if (u.workId == 0)
            return 0;
        return Math.Max(0, int.Parse(WorkRow(u.workId)[2]) * 60 - (int)(now - u.workStart).TotalSeconds);
    }

    static string Config(string key, string fallback)
    {
        string[] row = Rows("game_config", false).FirstOrDefault(r => r[1] == key);
        return row == null ? fallback : row[2];
    }

    static List<string[]> Rows(string table, bool header)
    {
        return File.ReadAllText(Path.Combine(tables, table + ".txt")).Split('\n').Skip(header ? 1 : 0)
            .Where(l => l.Trim().Length > 0).Select(l => l.TrimEnd('\r').Split('\t')).ToList();
    }

    static string Ms(DateTime utc)
    {
        return utc == default ? "0" : ((long)(utc - Epoch).TotalMilliseconds).ToString();
    }
}
