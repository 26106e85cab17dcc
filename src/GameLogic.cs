/*
 * Central game-rule handler. It registers itself on its own event system for level-up, task,
 * column, gold, cat-coin and merge events, and sends each one to a method that updates local game
 * state and issues the matching server request through SendProtocolLogic. Rewards go through
 * GetRewardLogic, which either grants them and reports to the server at once, or shows the
 * double-reward popup and records a step-1 action on GameServerData for the ad flow to finish.
 * Level-up, merge and column checks read and write shared GameTempData fields such as cur_max_lv.
 * initEvent must run before any of these events can reach this class.
 */
using UnityEngine;

/** 游戏内进度逻辑类 */
public class GameLogic : Singleton<GameLogic>,GzEventInterface
{
    /// <summary>
    /// Events are delivered here only after initEvent has added this object as the listener for
    /// each key.
    /// </summary>
    public GzEventSystem eventSystem = new GzEventSystem();
    
    // Start is called before the first frame update
    void Start()
    {
        
    }
    
    /** 加载成功后 初始化事件系统*/
    public void initEvent() {
        eventSystem.addEvent(GzEventConstant.E_LOGIC_NEW_LV, this);
        eventSystem.addEvent(GzEventConstant.E_TASK, this);
        eventSystem.addEvent(GzEventConstant.E_TASK_GAME_TASK, this);

        //2019年12月20日18:16:35:本来这些事件是广告里的,但是,觉得为了转解耦,放在这里
        /** 栏位更新位置 */
        eventSystem.addEvent(GzEventConstant.E_REFRESH_COLUMN, this);
        /** 做某事添加游戏币 */
        eventSystem.addEvent(GzEventConstant.E_LOGIC_ADD_GOLD, this);

        /** 使用猫币 */
        eventSystem.addEvent(GzEventConstant.E_SEND_UPDATE_CAT_COIN, this);

        eventSystem.addEvent(GzEventConstant.E_LOGIC_COMBO, this);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /** 游戏内部有许多功能会使用到. 它这么自己进行处理,更统一.更方便管理 */

    public void gzEventListener(int key, GzEventParam eventParam = null) {
        // Keys not listed here are ignored.
        switch (key) {
            case GzEventConstant.E_LOGIC_NEW_LV:
                this.newLvLogic(eventParam);
                break;
            case GzEventConstant.E_TASK:
                this.taskLogic(eventParam);
                break;
            case GzEventConstant.E_TASK_GAME_TASK:
                this.gameTaskLogic(eventParam);
                break;
            case GzEventConstant.E_REFRESH_COLUMN:
                this.gameLogicOfChangeColumn();
                break;
            case GzEventConstant.E_LOGIC_ADD_GOLD:
                this.gameLogicOfChangeCoin(eventParam);
                break;
            case GzEventConstant.E_SEND_UPDATE_CAT_COIN:
                this.gameLogicOfConsumeCat(eventParam);
                break;
            case GzEventConstant.E_LOGIC_COMBO:
                this.gameLogicOfCombo(eventParam);
                break;
        }
    }

    

    /** 合成的逻辑 */
    public void gameLogicOfCombo(GzEventParam param) {
        // The buffer only collects a trace that is logged at the end; it has no effect on the
        // outcome.
        StringBuffer logBuffer = new StringBuffer();
        logBuffer.append("已显示"+ Singleton<GameTempData>.Instance.comboAnimalDoubleLvCount + " 次:最多显示 " + GameConfig.GetComboAnimalDoubleLvMaxCount() +"次");
        // Caps how often the double-level offer may appear; the count rises only when the offer is
        // actually shown.
        if (Singleton<GameTempData>.Instance.comboAnimalDoubleLvCount >= GameConfig.GetComboAnimalDoubleLvMaxCount()) {
            logBuffer.append("超出合成双倍等级的最大次数");
        } else {
            logBuffer.append("次数够");
        
            logBuffer.append("当前最大等级是" +  Singleton<GameTempData>.Instance.cur_max_lv);
            // The offer becomes possible only once the highest unlocked level reaches 7.
            if (Singleton<GameTempData>.Instance.cur_max_lv >= 7) {
                //传来的参数为 合成的动物下标
                int curPositionKey = param.getParamOfInt();
                //得到动物等级
                logBuffer.append("合成的位置是" + curPositionKey);
                // param carries the key of the position where the merge happened; that position
                // must hold an animal for getAnimalItem to be used.
                ColumnPositionItem columnPosition = ColumnManager.Instance().getCurColumnSystem().getColumnItemOfKey(curPositionKey);
                AnimalDictItem dictItem = columnPosition.getAnimalItem();
                logBuffer.append("该位置的动物等级是" + dictItem.getMessage());
                // Only a merged animal exactly three levels below the current maximum qualifies,
                // e.g. cur_max_lv 10 with a merged level of 7.
                if (dictItem.lv+3 == Singleton<GameTempData>.Instance.cur_max_lv) {
                    // Next(10) yields 0 to 9, so a configured value of 3 shows the offer on rolls
                    // 0, 1 and 2, a 3 in 10 chance; a value of 0 never shows it and 10 or more
                    // always does.
                    int randomValue = GzUnityTools.r.Next(10);
                    logBuffer.append("满足条件 可以看广告升级 随机值" + randomValue);
                    if (randomValue < GameConfig.GetComboDoubleLvRandomValue()) {
                        // The same param, which holds the position key, is forwarded so the
                        // double-level popup knows which animal to upgrade.
                        GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_SHOW_DOUBLE_UP_LV, param);
                        Singleton<GameTempData>.Instance.comboAnimalDoubleLvCount++;
                        logBuffer.append("显示双倍升级");
                    } else {
                        logBuffer.append("机率不满足显示");
                    }
                } else {
                    logBuffer.append("不满足条件,不可以看广告升级");
                }
            } else {
                logBuffer.append("不满足开启条件 7 ");
            }
        }
        Debug.LogError(logBuffer.getMessage());
    }

    /** 在使用猫币时改变的逻辑 */
    public void gameLogicOfConsumeCat(GzEventParam param) {
        // Forwards the consume type and amount carried on the event straight to the cat-coin
        // update request.
        SendProtocolLogic.UpdateOfCat(param.consumeCatType, param.getParamOfInt());
    }

    /// <summary>
    /// Offline doubling only resends the full gold value rather than a typed change.
    /// </summary>
    public void gameLogicOfGetOffLineDouble() {
        //进行离线加倍, 本来直接 服务器的源它也知道. 就不进行改变金币类型打包发送了 2 , 直接都变
        SendProtocolLogic.UpdateOfGold();
    }

    

    /** 在游戏界面内的更改金币的数据 */
    public void gameLogicOfChangeCoin(GzEventParam param) {
        // Acts only when a payload is present, its int value is the gold-coin buy type, and the
        // sender asked for the update to be sent; otherwise nothing happens.
        if (param.objParam != null && param.getParamOfInt() == GameConstant.BUY_TYPE_GOLD_COIN) {
            //此处有点懵逼. 按我的思路不应该进行选择, 可能广告位置进行了选择. 一般情况下,此处添加游戏币都进行了发送
            if (param.updateGoldToProtocol) {
                SendProtocolLogic.UpdateOfGold();
            }
            //看广告时把那个金币的数量发送过去就好了
        }
    }

    /** 做历练任务到逻辑 */
    public void gameLogicOfBeginWork(int workID) {
        //设置历练数据
        GameWorkVarData.Instance().beginWork(workID);
        //发送协议
        SendProtocolLogic.SendProtocol_BeginWork(workID);
    }

    /** 做更新栏位到逻辑 */
    public void gameLogicOfChangeColumn() {
        // Sends the current column layout to the server.
        SendProtocolLogic.SendProtocol_UpdateColumn();
    }

    /** 更新任务到逻辑 */
    public void gameLogicOfChangeTask(GameTaskVarItem item){
        // Sends this task's state to the server.
        SendProtocolLogic.SendProtocol_UpdateTask(item);
    }

    /** 解锁一个新等级的逻辑 */
    public void newLvLogic(GzEventParam param){
        // The event's int payload is the newly reached level. It becomes cur_max_lv before
        // anything else runs, because the task event at the end reads it back.
        StringBuffer stringBuffer = new StringBuffer();
        stringBuffer.addColor("GameLogic产生升一个新等级事件" + param.getParamOfInt());
        //设置当前栏位上 游戏达成到的最大 等级.
        Singleton<GameTempData>.Instance.cur_max_lv = param.getParamOfInt();
        stringBuffer.append("设置新等级解锁");
        
        //设置解锁;
        AnimalVarSystem.Instance().getAnimalOfID(param.getParamOfInt()).setUnlock();
        
        //添加对应等级猫猫币到现在自动产出的猫币
        CoinManager.Instance().addCatCoinOfCatLv();

        //产生一个 等级猫猫币获取
        AD_Param param_catGet = AD_Param.GetCatCoinParam(AnimalVarSystem.Instance().getMaxLvAnimalVarItem().getDictItem().getUpLvGetCatCoin(), GameConstant.CGT_UP_LV);
        // Shows the double-reward popup for the level-up cat coins, and the next lines record the
        // same amount as a step-1 CGT_UP_LV action. The server request is sent only later, when
        // GameServerData's steps 2 and 3 run.
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_SHOW_DOUBLE_REWARD, param_catGet);
        ActionToServerParam action_param = new ActionToServerParam();
        action_param.addDefaultCatCoin = param_catGet.getParamOfInt();
        action_param.actionType = GameConstant.CGT_UP_LV;
        Singleton<GameServerData>.Instance.setActionValueOfSetp1(action_param);
        
        
        //更新当前栏位 界面
        UIManager.Instance().ui_column.checkCurSelectAnimalID();

        //更新新手指引下去
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_NEW_LV, null);
        //触发任务系统的,添加新等级任务逻辑
        int triggerEventToLogic_curMaxLv = Singleton<GameTempData>.Instance.cur_max_lv;
        // Passes the new maximum level so that gameTaskLogic can advance the game task whose
        // target equals it.
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_TASK_GAME_TASK,GzEventParam.GetParam(triggerEventToLogic_curMaxLv,null));

        

        // Map unlock is checked last, after the level and the tasks have been updated.
        GameMapVarItem.Instance().checkUnlockMap();
    }


    
    /** 判断得到了一个新动物 */
    public void getNewAnimal(ColumnPositionItem columnPosition) {
        // Scans every slot of the current column once, tracking whether all slots are occupied and
        // which levels from 1 to DEFAULT_MAX_ANIMAL_COLUMN_LV are present.
        StringBuffer log = new StringBuffer();
        log.append("产生 5级猪的判断逻辑");
        bool tempMarkFull = true;
        // Index lv-1 flags level lv, so with a maximum of 5 the array covers levels 1 to 5.
        bool[] tempMarkFiveLv = new bool[ColumnManager.DEFAULT_MAX_ANIMAL_COLUMN_LV];
        ColumnSystem curSystem = ColumnManager.Instance().getCurColumnSystem();
        log.append("共有" + curSystem.size()+"个栏位");
        for (int i = 0; i < curSystem.size(); i++) {
            ColumnPositionItem columnPositionItem = curSystem.getColumnItemOfIndex(i);
            if (columnPositionItem.hasAnimal()) {
                AnimalDictItem dictItem = columnPositionItem.getAnimalItem();
                log.append("第"+i+ "个位置有动物" + dictItem.lv);
                // Animals above the tracked range are skipped; levels are taken to start at 1.
                if (dictItem.lv <= ColumnManager.DEFAULT_MAX_ANIMAL_COLUMN_LV) {
                    tempMarkFiveLv[dictItem.lv -1] = true;
                    log.append("在5级以内");
                } else {
                    log.append("不在5级内");
                }                
            } else {
                log.append("没有动物 同时认为无法产生满了的事件");
                // A single empty slot is enough to rule out the full-column event.
                tempMarkFull = false;
            }
            
        }
        // Fires when the loop found no empty slot; a column with zero slots also counts as full.
        if (tempMarkFull) {
            log.append("有满的事件");
            //触发满栏位的事件
            GzEventManager.Instance().triggerTaskEvent(GameTaskConstant.TTS_FULL_COLUMN);
        }
        bool is5Z = true;
        // Stops at the first missing level. The event needs every level in range to be present in
        // some slot, e.g. levels 1, 2, 3, 4 and 5 spread over five slots in any order.
        for (int i = 0; i < tempMarkFiveLv.Length; i++) {
            if (!tempMarkFiveLv[i]) {
                is5Z = false;
                log.append("第"+i +"个位置没有动物 无法达成5猪任务");
                break;
            }
        }
        if (is5Z) {
            log.append("产生5猪任务");
            GzEventManager.Instance().triggerTaskEvent(GameTaskConstant.TTS_ANIMAL_1_5);
        }
    }

    /** 产生一个日常任务的逻辑 */
    public void taskLogic(GzEventParam param) {
        // Adds progress to the daily task of the type carried on the event.
        GameTaskVarManager.Instance().getTaskDaySystem().addProgressOfDayTask(param.taskType);
    }

    /** 产生一个游戏任务的逻辑 */
    public void gameTaskLogic(GzEventParam param){
        // The payload is a level, compared against each game task's progressMaxValue.
        int gameLvFromEvent = param.getParamOfInt();
        
        // Only the first task whose target equals the level is advanced; the loop breaks after it
        // whether or not that task was completed.
        for (int i = 0; i < GameTaskVarManager.Instance().getTaskGameSystem().size(); i++) {
            GameTaskVarItem varItem = GameTaskVarManager.Instance().getTaskGameSystem().getItemOfIndex(i);
            

            //对 数值进行达成
            if (varItem.getDictItem().progressMaxValue == gameLvFromEvent) {
                //添加游戏任务的进度. 并返回是否进度完成
                
                if (varItem.addProgress()) {
                    //任务完成
                    //进度达成:刷新游戏任务的栏位
                    //此处会有问题,如果领取奖励多用的话,协议保持为一个,然后, 多领取会出错误 就预先更改打过去了
                    Singleton<GameLogic>.Instance.gameLogicOfChangeTask(varItem);
                }
                break;
            }
        }
    }


    /** 检测当天签到是不是可以签到,并进行签到获取奖励 */
    public void checkCurDaySignOfOpenTask() {
        // Without a current sign item, nothing happens.
        if (GameTaskVarManager.Instance().getTaskVarOfSignSystem().getCurSignItem() == null) {
            Debug.LogError("签到未处理 先不管");
            return;
        }
        
        // When signing is allowed, the item is marked as signed first and the sign double-reward
        // UI is opened afterwards.
        if (GameTaskVarManager.Instance().getTaskVarOfSignSystem().getCurSignItem().canSign()) {
            Debug.LogError("为当天进行签到，并获得奖励");
            setCurDaySign();
            
            //签到有广告，进行广告的展示
            UIManager.Instance().openDoubleRewardOfSign();
        
        } else {
            Debug.LogError("当前不可签到");
        }
    }

    public void setCurDaySign() {
        Debug.LogError("设置当天签到");
        GameTaskVarItem varItem = GameTaskVarManager.Instance().getTaskVarOfSignSystem().getCurSignItem();
        // Marks the current sign item as collected; callers check that a current item exists
        // first, as checkCurDaySignOfOpenTask does.
        varItem.setGetOverOfSign();
    }

    /** 以防万一 还是统一一下更好, 离线任务领取和新任务领取等的统一操作API */
    public void GetReward(RewardItem ri, int getType, bool goldDouble = false, GzEventParam param = null) {
        // Cat coins are always offered for doubling here; gold is offered only when goldDouble is
        // set.
        GetRewardLogic(ri, getType, true, goldDouble, param);
    }

    /**给外部专门用的逻辑, 进行差异记录 为了区分那些需要记录当前的操作值并控制猫币增加要发送的值 */
    public void GetRewardOfTask(RewardItem ri, int getType,GzEventParam param, bool goldDouble = false) {
        // Makes the same call as GetReward, but param comes before goldDouble, so callers must
        // supply the event data.
        GetRewardLogic(ri, getType, true, goldDouble, param);
    }

    //不再双倍
    public void GetRewardOfNoDouble(RewardItem ri, int getType, GzEventParam param = null) {
        // Neither currency is offered for doubling, so rewards are granted at once.
        GetRewardLogic(ri,getType, false, false, param);
    }

    
    /// <summary>
    /// Cat-coin rewards take the first branch; any other reward type is treated as gold and uses
    /// the string rewardValue.
    /// </summary>
    private void GetRewardLogic(RewardItem ri, int getType, bool catDouble = true, bool goldDouble = false, GzEventParam param = null) {
        if (ri.rewardType == GameConstant.BUY_TYPE_CAT_COIN) {
            AddCatCoin(ri.getRewardValueOfInt(), getType, catDouble,param);

            // Without doubling, no step-1 action is recorded, so a game-task reward is reported to
            // the server here; param must be non-null in this case.
            if (!catDouble && getType == GameConstant.CGT_GAME_TASK) {
                ActionToServerParam actionParam = new ActionToServerParam();
                actionParam.actionType = getType;
                actionParam.task_id = param.task_id;
                SendProtocolLogic.SendProtocol_GetTaskReward(actionParam);
            }
        }
        //点金币的更新
        else if ( goldDouble) {
            // Doubled gold goes through AddGoldCoin, which grants the gold and records a step-1
            // action for the ad flow.
            AddGoldCoin(ri.rewardValue, getType, true,param);
        } else{
            // Plain gold is added straight to the coin manager.
            CoinManager.Instance().addGoldCoin(ri.rewardValue, true, true);

            //点有金币不看广告的. 直接发个协议走了,也不解释了
            if (getType == GameConstant.CGT_GAME_TASK) {
                // A game-task reward has no later ad step on this path, so it is reported
                // immediately using param's task_id.
                ActionToServerParam actionParam = new ActionToServerParam();
                actionParam.actionType = getType;
                actionParam.task_id = param.task_id;
                SendProtocolLogic.SendProtocol_GetTaskReward(actionParam);
            }
        }
    }

    /// <summary>
    /// The base amount is added immediately. When showDouble is set, the popup opens and a step-1
    /// action holding the amount, task id and map id is stored for GameServerData's ad steps. A
    /// null param leaves task_id at -1 and map_id at 0.
    /// </summary>
    public void AddCatCoin(int catValue, int getType, bool showDouble = true, GzEventParam param=null) {
        Debug.LogError("GameLogic.添加猫币");
        AD_Param ad_Param = AD_Param.GetCatCoinParam(catValue, getType);

        CoinManager.Instance().addCatCoin(ad_Param, true);

        if (showDouble) {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_SHOW_DOUBLE_REWARD, ad_Param);

            ActionToServerParam action_param = new ActionToServerParam();
            action_param.addDefaultCatCoin = catValue;
            action_param.actionType = getType;
            if (param != null) {
                action_param.task_id = param.task_id;
                action_param.map_id = param.map_id;
            }
            
            Singleton<GameServerData>.Instance.setActionValueOfSetp1(action_param);
        }
    }

    /// <summary>
    /// Works like AddCatCoin but takes a gold string. For CGT_BUY_ANIMAL the gold is not added
    /// here, and the step-1 action takes only task_id from param.
    /// </summary>
    public void AddGoldCoin(string goldValue, int getType, bool showDouble = true,GzEventParam param = null) {
       Debug.LogError("GameLogic.游戏猫币");
        AD_Param ad_Param = AD_Param.GetGoldCoinParam(goldValue, getType);
        // The selling screen handles its own gold, so no coin is added here for that type.
        if (getType == GameConstant.CGT_BUY_ANIMAL) {
            //在售卖界面的就不触发事件了
        } else {
            CoinManager.Instance().addGoldCoin(ad_Param, true);
        }

        if (showDouble) {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_SHOW_DOUBLE_REWARD, ad_Param);

            ActionToServerParam action_param = new ActionToServerParam();
            action_param.addDefaultGoldCoin = goldValue;
            action_param.actionType = getType;
            if (param != null) {
                action_param.task_id = param.task_id;
            }
            
            Singleton<GameServerData>.Instance.setActionValueOfSetp1(action_param);
        }
    }
                     

    /** 发送检测 任何数据都可以检测的类型 */
    public static void CheckAllData() {
    }


    /** 新的一天的逻辑 */
    public static void NewDayLogic() {
        //游戏内的每日清空处理
        GameVarOtherData.Instance().newDayLogic();
    }

    /** 售卖动物逻辑 ,这也一个可以形成任务的逻辑啊 或者只有这一点行为的数据的大存储 */
    public static void SellLogic(ViewColumnPosition item){
        // Only a recovery task event is raised; the sold item is not read.
        GzEventManager.Instance().triggerTaskEvent(GzEventParam.GetTaskParam( GameTaskConstant.TTS_RECOVERY));
    }

    /** 游戏进入后台触发事件 */
    public void saveData() {
        // Called when the game goes to the background; it resends the gold value.
        SendProtocolLogic.UpdateOfGold();
    }

    //微信授权
    public void authentication(string name, string id) {
        // Sends the given name and id to the server.
        SendProtocolLogic.SendProtocol_Authentication(name,id);
    }

    /** 获取当前 当前最大等级 猫猫可以看广告获取的金额 */
    public static string GetADGetGoldValue() {
        // Starts at "0" but is always replaced by the current buy price of the highest buyable
        // animal.
        string goldNum = "0";
        AnimalVarItem varItem = AnimalVarSystem.Instance().getMaxCanBuyLvAnimalVarItem();
        goldNum = varItem.getCurBuyGameCoin();
        // Amounts are numeric strings compared with StringMath, so the result is capped at the
        // animal's max_ad_get_gold_coin; e.g. a price of "5000" with a cap of "3000" gives "3000".
        if (StringMath.isBigger(goldNum,varItem.getDictItem().max_ad_get_gold_coin)) {
            goldNum = varItem.getDictItem().max_ad_get_gold_coin;
        }
         return goldNum;
    }

    //注销掉的退到登录界面
    public void BackToLogin() {
    }
}
