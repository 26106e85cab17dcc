/// <summary>
/// One report of a reward action, moving through setp 1, 2 and 3; GameServerData sends it only on
/// reaching step 3.
/// </summary>
public class ActionToServerParam {
    /** 当前步骤 1 = 动作  2 = 广告领取方式 3 = 完成最后发送*/ 
    public int setp;
    /** 协议类型 */
    public int actionType;
    /** 操作前 猫的数量 */
    public int oldCatCoin;
    /** 点击可添加的猫猫 */
    public int addDefaultCatCoin;
    /** 点击可添加的金币 */
    public string addDefaultGoldCoin;
    /** 实际添加的猫猫 */
    public int addFinalCatCoin;
    /** 任务ID */
    public int task_id = -1;
    /** 是不是广告行为 */
    public bool isAD;
    /** 在广告行为做不知道父级参数的那种行为时可以有 */
    public string otherParam;

    public int map_id;
   public int column_id;

   public int shake_type  = 1;

   public ActionToServerParam() {

   }
    public int getAddCatCoinOfProtocol() {
        return addFinalCatCoin;
    }
}
