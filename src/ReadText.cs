using System;
using UnityEngine;

public class ReadText : Singleton<ReadText>
{
    public void readAll()
    {
        // The order matters because of the shared try: an exception in readTask, for example,
        // leaves work, map, fly box, shake, cash, reward type, take-cash and error code tables
        // unread.
        try
        {
            Debug.LogError("读取常量");
            readGameConfig();
            readAnimal();
            readTask();
            readWork();
            readMap();
            readFlyBox();
            readShake();
            readCash();
            readCatLogType();
            readTakeCashType();
            readErrorCode();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            // The error is logged and the flag set, but nothing is rethrown, so startup goes on
            // with whatever tables were already filled.
            AppSta.APP_QUIT_CLEAR = true;
            Debug.LogError("检查表头是不是没删");
        }
    }

    public void readErrorCode()
    {
        ErrorCodeSystem.Instance().clear();
        TextAsset asset = Resources.Load<TextAsset>("txt/err");
        string[] lines = asset.text.Split('\n');
        ErrorCodeItem item;
        // Starts at 1 to skip the header row. Each row needs at least three columns (id, msg,
        // show_msg); fewer makes the field indexing throw.
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            item = new ErrorCodeItem();
            string[] fields = lines[i].Split('\t');
            item.id = int.Parse(fields[0]);
            item.msg = fields[1];
            item.show_msg = fields[2];
            ErrorCodeSystem.Instance().putData(item);
        }
    }

    public void readTakeCashType()
    {
        GameTakeCashSystem.Instance().clear();
        // Reads the same cash asset as readCash. Column 2 is stored as cat, and column 3 becomes
        // isFirst, which is true only when its value is 1.
        TextAsset asset = Resources.Load<TextAsset>("txt/cash");
        string[] lines = asset.text.Split('\n');
        GameTakeCashType item;
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            item = new GameTakeCashType();
            string[] fields = lines[i].Split('\t');
            item.id = int.Parse(fields[0]);
            item.RMB = int.Parse(fields[1]);
            item.cat = int.Parse(fields[2]);
            item.isFirst = int.Parse(fields[3]) == 1;
            GameTakeCashSystem.Instance().putData(item);
        }
    }

    public void readCatLogType()
    {
        GameRewardTypeSystem.Instance().clear();
        TextAsset asset = Resources.Load<TextAsset>("txt/reward_type");
        string[] lines = asset.text.Split('\n');
        GameRewardTypeItem item;
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            item = new GameRewardTypeItem();
            string[] fields = lines[i].Split('\t');
            item.type = int.Parse(fields[0]);
            item.str = fields[1];
            GameRewardTypeSystem.Instance().putData(item);
        }
    }

    public void readCash()
    {
        CashSystem.Instance().clear();
        TextAsset asset = Resources.Load<TextAsset>("txt/cash");
        string[] lines = asset.text.Split('\n');
        CashItem item;
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            item = new CashItem();
            string[] fields = lines[i].Split('\t');
            item.id = int.Parse(fields[0]);
            item.RMB = int.Parse(fields[1]);
            item.catValue = int.Parse(fields[2]);
            item.isfirst = int.Parse(fields[3]) == 1;
            CashSystem.Instance().putData(item);
        }
    }

    public void readTask()
    {
        GameTaskDictManager.Instance().initOfStruct();
        TextAsset asset = Resources.Load<TextAsset>("txt/task_config");
        string[] lines = asset.text.Split('\n');
        GameTaskDictSystem taskSystem;
        GameTaskDictItem item;
        RewardItem reward;
        // Starts at 0, so task_config must have no header; header text in column 0 would fail
        // int.Parse and trigger the catch in readAll.
        for (int i = 0; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            item = new GameTaskDictItem();
            string[] fields = lines[i].Split('\t');
            item.task_id = int.Parse(fields[0]);
            item.task_name = fields[1];
            item.task_type = int.Parse(fields[2]);
            item.task_sub_type = int.Parse(fields[3]);
            item.progressMaxValue = int.Parse(fields[4]);
            reward = new RewardItem();
            // Column 5 holds a reward as type:value. For example, "2:1" gives reward_coin_type 2
            // and reward_value "1".
            reward.parse(fields[5]);
            item.desc = fields[6];
            item.canAD = int.Parse(fields[7]) == 1;
            item.reward_coin_type = reward.rewardType;
            item.reward_value = reward.rewardValue;
            // initOfStruct must have created a system for every task_type in the file. Index is
            // the item's position within its type group, so the third task of type 2 gets index 2.
            taskSystem = GameTaskDictManager.Instance().getItemOfKey(item.task_type);
            item.index = taskSystem.size();
            taskSystem.putData(item);
        }
    }

    public void readWork()
    {
        Debug.LogError("读取常量工作");
        TextAsset asset = Resources.Load<TextAsset>("txt/work");
        string[] lines = asset.text.Split('\n');
        GameWorkDictSystem.Instance().clear();
        GameWorkDictItem item;
        for (int i = 0; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            item = new GameWorkDictItem();
            // Index is the raw line number, and skipped blank lines still count. A blank line in
            // the middle therefore leaves a gap in the indexes.
            item.index = i;
            string[] fields = lines[i].Split('\t');
            item.id = int.Parse(fields[0]);
            item.name = fields[1];
            item.workTime = int.Parse(fields[2]);
            item.checkReward(fields[3]);
            item.desc = fields[4];
            GameWorkDictSystem.Instance().putData(item);
        }
    }

    public void readShake()
    {
        GameShakeDictItem item;
        TextAsset asset = Resources.Load<TextAsset>("txt/egg_machine_config");
        string[] lines = asset.text.Split('\n');
        GameShakeDictSystem.Instance().clear();
        for (int i = 0; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            item = new GameShakeDictItem();
            string[] fields = lines[i].Split('\t');
            item.id = int.Parse(fields[0]);
            // Column 1 is a type:value reward, parsed the same way as the task rewards.
            item.ri.parse(fields[1]);
            item.lookAD = int.Parse(fields[2]) == 1;
            GameShakeDictSystem.Instance().putData(item);
        }
    }

    public void readFlyBox()
    {
        GameFlyBoxDictItem item;
        TextAsset asset = Resources.Load<TextAsset>("txt/fly_box_config");
        string[] lines = asset.text.Split('\n');
        GameFlyBoxDictSystem.Instance().clear();
        for (int i = 0; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            item = new GameFlyBoxDictItem();
            string[] fields = lines[i].Split('\t');
            item.id = int.Parse(fields[0]);
            // Fly box rows keep the reward type and value in separate columns rather than in one
            // type:value field.
            item.ri.rewardType = int.Parse(fields[1]);
            item.ri.rewardValue = fields[2];
            GameFlyBoxDictSystem.Instance().putData(item);
        }
    }

    public void readMap()
    {
        GameMapDictItem item;
        TextAsset asset = Resources.Load<TextAsset>("txt/map_config");
        string[] lines = asset.text.Split('\n');
        GameMapDictSystem.Instance().clear();
        for (int i = 0; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            item = new GameMapDictItem();
            item.index = i;
            string[] fields = lines[i].Split('\t');
            item.mapName = fields[0];
            item.id = int.Parse(fields[1]);
            item.startLv = int.Parse(fields[2]);
            if (Singleton<GzTest>.Instance.TEST_UNLOCK_MAP_LV)
            {
                item.startLv = 1 + i * 5;
            }
            item.rewardShow = fields[3];
            item.ri.parse(fields[4]);
            GameMapDictSystem.Instance().putData(item);
        }
    }

    public void readGameConfig()
    {
        TextAsset asset = Resources.Load<TextAsset>("txt/game_config");
        string[] lines = asset.text.Split('\n');
        Singleton<GameConfig>.Instance.map.clear();
        GameConfigItem item;
        for (int i = 0; i < lines.Length; i++)
        {
            // Compares with string.Empty, which is equivalent to the zero-length check used by the
            // other readers.
            if (lines[i] == string.Empty)
            {
                continue;
            }
            string[] fields = lines[i].Split('\t');
            item = new GameConfigItem();
            item.config_id = int.Parse(fields[0]);
            item.key = fields[1];
            item.value = fields[2];
            item.read = fields[3];
            Singleton<GameConfig>.Instance.map.putData(item);
        }
    }

    public void readAnimal()
    {
        TextAsset asset = Resources.Load<TextAsset>("txt/animal_constant");
        string[] lines = asset.text.Split('\n');
        AnimalDictSystem.Instance().clear();
        // Starts at 1 to skip the header. Column 0 is never read, and ani_id comes from column 1.
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i] == string.Empty)
            {
                continue;
            }
            string[] fields = lines[i].Split('\t');
            AnimalDictItem item = new AnimalDictItem();
            item.ani_id = int.Parse(fields[1]);
            item.ani_name = fields[2];
            item.lv = int.Parse(fields[3]);
            item.animal_img = fields[4];
            // The coin, produce, sell and ad-gold columns are kept as trimmed strings, while the
            // cat-coin columns are parsed as int.
            item.animal_gold_coin = fields[5].Trim();
            item.animal_cat_coin = int.Parse(fields[6]);
            item.produce = fields[7].Trim();
            item.sell = fields[8].Trim();
            item.max_ad_get_gold_coin = fields[9].Trim();
            item.produce_cat_coin = int.Parse(fields[10]);
            item.buy_formula = fields[11];
            AnimalDictSystem.Instance().putData(item);
        }
    }
}
