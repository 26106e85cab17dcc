/*
 * Holds the persistent game state (animal variables, account data and a column manager reference)
 * and moves it between the GzSave store and the running singletons. Loading builds new objects
 * from saved JSON and installs them as singletons. Saving writes the local data and then the
 * account JSON, and clearAll deletes every save key listed there. It also decides whether a level
 * is new by comparing against GameTempData.cur_max_lv, and derives the lowest buyable level from
 * that same value.
 */
using UnityEngine;
using LitJson;
using System;


/// <summary>
/// 游戏数据核心，存有玩家账号信息，动物把手变量信息，本地存档信息
/// </summary>
public class GameVarData : Singleton<GameVarData>
{
   

    /// <summary>
    /// 服务器时间
    /// </summary>
    public DateTime serverDateTime = DateTime.Now;

    /// <summary>
    /// 啤啤机动画 正在播放的累计数值
    /// </summary>
    public int shakeRandomIndex = 1;

  

    public AnimalVarSystem animalVarSystem;
    public AccountData accountData = new AccountData();
    public ColumnManager columnManager;

    public void LoadAll()
    {
        loadLocalData();
    }

    public void SaveAll()
    {

        // When this quit flag is set, nothing is written: neither the local data nor the account
        // JSON.
        if (AppSta.APP_QUIT_NOT_SAVE)
        {
            Debug.LogError("因特殊原因出错导致，也不要保存");
            return;
        }


        GameLocalData.Instance().saveData(false);
       
        GzSave.SaveDataOfJson("account_var", accountData.encode());
    }

    public void loadAccount()
    {

        string json = GzSave.LoadDataOfJson("account_var");

        // With no saved account, the AccountData created by the field initializer is kept.
        if (json != null)
        {
            accountData = JsonMapper.ToObject<AccountData>(json);
        }
    }



    public void loadAnimalData()
    {
        string json = GzSave.LoadDataOfJson("animal_var");

        AnimalVarSystem savedSystem;

        // A null or an empty string both fall back to a new system, so the loop below then copies
        // nothing saved.
        if (json != null && json.Length > 0)
        {
            savedSystem = JsonMapper.ToObject<AnimalVarSystem>(json);
        }
        else
        {
            savedSystem = new AnimalVarSystem();
        }

        animalVarSystem = AnimalVarSystem.Instance();
        //向出笼号模式数据迁移
        AnimalVarItem curItem;
        AnimalVarItem savedItem;
        // Entries are matched by index into the live system, and only buyCount and curBuyGameCoin
        // carry over. Saved entries beyond the live size are dropped, and live entries with no
        // saved counterpart keep their defaults.
        for (int i = 0; i < animalVarSystem.size(); i++)
        {
            curItem = animalVarSystem.getItemOfIndex(i);
            savedItem = savedSystem.getItemOfIndex(i);
            if (savedItem != null)
            {
                curItem.buyCount = savedItem.buyCount;
                curItem.curBuyGameCoin = savedItem.curBuyGameCoin;
            }
        }

        AnimalVarSystem.setAnimalInstance(animalVarSystem);
        // Runs only after the saved counts are restored, so the gold buy values are checked
        // against the migrated data.
        animalVarSystem.checkDataOfGoldBuyValue();
        
    }


    /// <summary>
    /// 加载本地数据
    /// </summary>
    public void loadLocalData()
    {
        Debug.LogError("强制退出读本地存的等级");
      
        // A fresh GameLocalData, which reads what is saved under js_local_data, replaces the singleton.
        GameLocalData gld = new GameLocalData();
        GameLocalData.setInstance(gld);
    }

    public string getAllMessage()
    {
        StringBuffer sb = new StringBuffer();
        sb.append(AnimalVarSystem.Instance().getBaseMessage());
        return sb.getMessage();
    }

    /// <summary>
    /// 清除所有存档
    /// </summary>
    public void clearAll()
    {
        //退出时是否保存检查
        AppSta.APP_QUIT_CLEAR = true;
        Debug.LogError("删除所有 同时设置成退出不保存");

        //删除世界存档
        GzSave.DeleteKey("account_var");
        GzSave.DeleteKey("animal_var");
        GzSave.DeleteKey("column_var");
        GzSave.DeleteKey("coin_var");
        GzSave.DeleteKey("task_var");
        GzSave.DeleteKey("other_data");
        GzSave.DeleteKey("js_local_data");
        GzSave.DeleteKey("login_user_info");
    }

    public ReturnData checkMaxLv(int newLv)
    {
        ReturnData rd = new ReturnData();

        rd.append("当前最大等级是" + GameTempData.Instance.cur_max_lv);

        // Only a strictly greater level counts as new, and cur_max_lv is not updated here. With
        // cur_max_lv 5, newLv 6 fires the three events and succeeds, while newLv 5 fails.
        if (newLv > GameTempData.Instance.cur_max_lv)
        {
            rd.setSuccess();
            rd.append("是新等级");

            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_NEW_LV, GzEventParam.GetParam(newLv));
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_NEW_LV, null);
            GzEventManager.Instance().triggerTaskEvent(GameTaskConstant.TTS_NEW_LV);
        }
        else
        {
            rd.setFAIL();
            rd.append("不是最前等级");
        }

        return rd;
    }

    public void checkTime()
    {
        Singleton<GameTime>.Instance.setAccelerate(GameLocalData.Instance().accelerateTime);
    }

   

    public int getCanBuyLv()
    {
        // The buyable level trails the max by four once the max reaches 6. Max 6 gives 2 and max
        // 10 gives 6. Anything below 6, including the default -1, gives 1.
        if (GameTempData.Instance.cur_max_lv >= 6)
        {
            return GameTempData.Instance.cur_max_lv - 4;
        }
        else
        {
            return 1;
        }
    }
    
}
