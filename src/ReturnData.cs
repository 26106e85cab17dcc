///----------------------------------------------------------------------------
/// <summary>
/// 功能模块返回数据类
/// Logic的ReturnData请使用getReturnDataOfLogic
/// 加载的ReturnData请使用getReturnDataOfLoad
/// 字典库的ReturnData请使用getReturnDataOfDictate
/// </summary>
///----------------------------------------------------------------------------
public class ReturnData : ReturnDataConstant
{
    /** 成功字段 */
    /**---------------------------------------------------**/
    public static readonly ReturnData SUCCESS_ReturnData = new ReturnData(SUCCESS, true);
    /// <summary>
    /// Both shared instances are built with the lock flag set, so setSuccess, setFAIL and
    /// setSuccess(ReturnData) on them log an error, call WFlag.throwError and leave the status as
    /// it is. setValue and the append methods do not check the lock.
    /// </summary>
    public static readonly ReturnData Fail_ReturnData = new ReturnData(FAIL, true);
    public static readonly ReturnData DEFAULT_RETURNDATA = new ReturnData(SUCCESS, true);
    // 锁定成功或者失败之后,每对数据进行成功或者失败标识更改,整个函数会return FALSE

    /// <summary>
    /// 是否锁定成功或失败
    /// </summary>
    private bool lockValue;
    /// <summary>
    /// A new instance counts as successful until setFAIL or setSuccess(ReturnData) stores another
    /// status.
    /// </summary>
    private int _isSuccess = SUCCESS;
    /// <summary>
    /// This stays 0 until it is set. setFAIL() with no argument stores 1, and setValue and getValue
    /// read and write this same field.
    /// </summary>
    private int error_code;
    StringBuffer sb;

    private object obj;

    /**
     * 用于提示当前函数正常运行,功能初始化
     *
     * @param key
     */
    private ReturnData(string key)
    {
        initStringBuffer ();
    }

    public ReturnData()
    {
        initStringBuffer ();
    }

    public ReturnData(int value)
    {
        _isSuccess = value;
        initStringBuffer ();
    }

    public ReturnData(int value, bool _lockValue)
    {
        lockValue = _lockValue;
        _isSuccess = value;

        initStringBuffer ();
    }

    /**
     * 设置object对象
     *
     * @param obj
     */
    public void setObject(object _obj)
    {
        obj = _obj;
    }

    /**
     * 获取Object
     *
     * @return
     */
    public object getObject()
    {
        return obj;
    }

    /**
     * 获取返回数据对象出现在逻辑模块的语句中
     *
     * @return
     */
    public static ReturnData getReturnDataOfLogic()
    {
        // Both branches end in initStringBuffer, so every factory result has its own buffer
        // reference and a success status. The branches differ only in which constructor is called.
        if (StringBuffer.isCreateEmptySB ()) {
            return new ReturnData();
        }
        return new ReturnData (":getReturnDataOfLogic");
    }

    /**
     * 获取返回数据出现在 CALL加载数据库语句中
     *
     * @return
     */
    public static ReturnData getReturnDataOfLoad()
    {
        if (StringBuffer.isCreateEmptySB ()) {
            return new ReturnData();
        }
        return new ReturnData(":getReturnDataOfLoad");
    }

    /**
     * 获取返回数据对象出现在数据查询语句中
     *
     * @return
     */
    public static ReturnData getReturnDataOfDictate()
    {
        if (StringBuffer.isCreateEmptySB ()) {
            return new ReturnData();
        }
        return new ReturnData(":getReturnDataOfDictate");
    }

    public static ReturnData getReturnDataOfDictate(int key)
    {
        if (StringBuffer.isCreateEmptySB ()) {
            return new ReturnData();
        }
        // The key is joined onto the label text, so key 3 gives ":getReturnDataOfDictate3".
        return new ReturnData(":getReturnDataOfDictate" + key);
    }

    /**
     * 动作模块返回数据信息
     *
     * @return
     */
    public static ReturnData getReturnDataOfMove()
    {
        if (StringBuffer.isCreateEmptySB ()) {
            return new ReturnData();
        }
        return new ReturnData(":getReturnDataOfMove");
    }

    /**
     * 针对状态观察模块
     *
     * @return
     */
    public static ReturnData getReturnDataOfViewRoleSta()
    {
        if (StringBuffer.isCreateEmptySB ()) {
            return new ReturnData();
        }
        return new ReturnData(":getReturnDataOfViewRoleSta");
    }

    public static ReturnData getReturnDataOfRay() {
        if (StringBuffer.isCreateEmptySB ()) {
            return new ReturnData();
        }
        return new ReturnData(":getReturnDataOfRay");
    }

    private void initStringBuffer() {
        // Every constructor calls this, so sb is set before any append or getMessage call can
        // reach it.
        sb = StringBuffer.getStringBufferOfReturnData ();
    }

    /**
     * 设置判定成功
     */
    public void setSuccess() {
        setSuccessValue (SUCCESS);
    }

    /// <summary>
    /// This is the single gate for status changes. It returns false when the instance is locked,
    /// and callers use that result to skip writing the error code or message as well.
    /// </summary>
    private bool setSuccessValue(int _value) {
        if (this.lockValue) {
            UnityEngine.Debug.LogError ("不可以给锁定的值进行赋值");
            WFlag.throwError ();
            return false;
        }

        this._isSuccess = _value;
        return true;
    }

    /**
     * 设置判定成功 错误标识为value
     *
     * @param value
     */
    public void setSuccess(int _value)
    {
        // The status is set to SUCCESS, yet _value still goes into error_code. A successful result
        // can therefore carry a nonzero code.
        if(setSuccessValue(SUCCESS)){
            setValue(_value);
        }
    }

    public void setSuccess(ReturnData rd)
    {
        // This copies rd's flag as it stands, so a failed rd also marks this instance as failed;
        // the code and the message are taken over too, unless this instance is locked.
        if(setSuccessValue(rd._isSuccess)){
            setValue(rd.getValue ());
            // Only rd's message text is appended here; rd's stored object is not carried over.
            append(rd);
        }
    }

    /**
     * 判定失败
     */
    public void setFAIL()
    {
        if(setSuccessValue(FAIL)){
            // This records a failure with no explicit code as code 1, so getError_Code returns 1
            // afterwards.
            error_code = 1;
        }
    }

    public void setValue(int _value)
    {
        // This writes the code directly without the lock check, so it also works on the shared
        // locked instances.
        error_code = _value;
    }

    public int getValue()
    {
        return error_code;
    }

    /**
     * 设置判定失败
     *
     * @param error_code
     */
    public void setFAIL(int _error_code)
    {
        if(setSuccessValue(FAIL)){
            error_code = _error_code;
        }
    }

    public int getError_Code()
    {
        return error_code;
    }

    /**
     * 判定
     *
     * @return
     */
    public bool isSuccess()
    {
        // Only the exact SUCCESS constant counts as success; FAIL or any other stored value
        // returns false.
        return _isSuccess == SUCCESS;
    }

    /**
     * 复制返回数据内容
     *
     * @param rd
     */
    public void apendReturnDataMessage(ReturnData rd)
    {
        if (rd == null) {
            return;
        }
        // A null rd is ignored, and only rd's accumulated text is added, not its status or code.
        sb.append (rd.sb.getMessage ());
    }

    public string getMessage()
    {
        return sb.getMessage ();
    }

    public override string ToString() {
        // Printing or interpolating an instance yields its accumulated message text.
        return getMessage ();
    }

    public void append() {
        sb.append (string.Empty);
    }

    public void append(StringBuffer sb) {
        this.sb.append (sb);
    }

    public void append(string value) {
        sb.append (value);
    }

    public void appendNotChange(string value) {
        sb.appendNotChange (value);
    }

    public void append(long value) {
        sb.append (value);
    }

    public void append(float value) {
        sb.append (value);
    }

    public void append(int value) {
        sb.append (value);
    }

    public void append(bool value) {
        sb.append (value);
    }

    public void append(ReturnData value)
    {
        // Unlike apendReturnDataMessage, this reads value without a null check, so value must be
        // non-null.
        sb.append (value.getMessage ());
    }

    public ReturnData getCopy() {
        // The copy goes through the parameterless constructor, so it gets a buffer from
        // initStringBuffer instead of this instance's text, and its lock flag is false. Copying a
        // locked shared instance therefore gives one whose status can change. obj is copied as a
        // reference, so both instances point to the same object.
        return new ReturnData () {
            _isSuccess = this._isSuccess,
            error_code = this.error_code,
            obj = this.obj
        };
    }
}
