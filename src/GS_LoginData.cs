/*
 * Holds the player's login state, including user id, token, login type, WeChat profile, real-name
 * status and head image size, and round-trips it as JSON through LitJson and local save storage.
 * Parse accepts stored JSON only when it carries a login type and a non-empty token. The WeChat
 * code callbacks send either a login or a binding request, depending on GameTempData's binding
 * state.
 */
using LitJson;
using System;
using UnityEngine;

/// <summary>
/// 游戏内登录数据类 和 登录显示相关数据类
/// </summary>
public class GS_LoginData {
    /** 用户ID */
    public string userId;

    /** 登录服务器标记 */
    public bool isLoginFlag;

    /** 微信登录使用的code */
    public string wxLoginCode = string.Empty;

    /** 微信登录时查询的玩家基本数据 */
    public Protocol_Data_WXInfo wxInfo;

    /** 实名认证状态 */
    public int cardStatus;
    /** 用来模拟保存电话 */
    public string phone_num = "10000000000";

    /** 玩家所持有的Token */
    public string token = string.Empty;

    /// <summary>
    /// Stored so that a head image read back from disk can start at its saved size; both default to
    /// 100.
    /// </summary>
    public int imgW = 100;
    public int imgH = 100;

    /** 可登录类型 */
    public int loginType = GameConstant.LT_NULL;

    /**登录数据数据类 变json字符串 */
    public string encode() {
        return LitJson.JsonMapper.ToJson(this);
    }

    /** 是否拥有登录数据 */
    public bool isHasLoginData() {
        bool hasData = false;
        try {
            // Requires both a login type other than LT_NULL and a non-empty token.
            hasData = (loginType!= GameConstant.LT_NULL) && (this.token != null) && (this.token.Length > 0);
    } catch (Exception) {
            hasData = false;
        }
    
        return hasData;
    }

    /* 获取可登录类型 */
    public int getCanLoginType() {
        // Always returns 2, whatever the stored state.
        return 2;
    }

    public static GS_LoginData Parse(string jsonData) {
        GS_LoginData ld = null;
        // Null or empty input yields null, and so does JSON whose record fails isHasLoginData.
        if (null != jsonData && jsonData.Length > 0) {
            ld = JsonMapper.ToObject<GS_LoginData>(jsonData);
            if(!ld.isHasLoginData()) {
                ld = null;
            }
        } else {
        }
        return ld;
    }
    /** 生成一个注册手机号码并将其返回 */
    public string getRegisterNum() {
        DateTime now = DateTime.Now;
        // With a two-digit year the "y" specifier gives 12 digits in total; dropping the first
        // character leaves 11, the same length as the default phone_num.
        string phoneNum = now.ToString("yMMddHHmmss");
        phoneNum = phoneNum.Substring(1, phoneNum.Length - 1);

        // The generated number is also kept on this record, replacing the previous value.
        this.phone_num = phoneNum;

        return phoneNum;
    }

    /** 是否有头象 */
    public bool hasHeadIcon() {
        if (this.wxInfo != null) {
            if (this.wxInfo.headimgurl != null) {
                // An empty URL counts as having no head icon.
                return this.wxInfo.headimgurl.Length > 0;
                
            } else {
                return false;
            }
        } else {
            return false;
        }
    }



    /* 保存登录数据到本地 */
    public void saveLocalData() {
        // Serializes the whole record, token included, under the js_login_user_info key that
        // GameServerData.loadLocalLogic reads back.
        GzSave.SaveDataOfJson(GameConstant.js_login_user_info, encode());
    }


    /** 获取用户名称 */
    public string getName() {
        // Without a bound WeChat profile, a fixed placeholder name is returned.
        if (isBindingWX()) {
            return wxInfo.nickname;
        } else {
            return "喵喵喵";
        }
    }

    public string getFriendCode() {
        return Singleton<GameTempData>.Instance.inviteCode;
    }

    /** 微信登录的code回调调用此方法 */
    public void SetWXCode(string param) {
        Debug.LogError("设置微信参数SetWXCode" + param);
        this.wxLoginCode = param;
        // ST_NULL means no binding is pending, so the code is used to log in; any other state
        // treats it as a binding request.
        if (Singleton<GameTempData>.Instance.bindingWXcallBackSta == GameTempData.ST_NULL) {
            SendProtocolLogic.SendProtocol_WXLogin();
        } else {
            SendProtocolLogic.SendProtocol_WXBinding();
        }
        
        
    }

    public void SetWXCodeError() {
        /**填写微信登录数据失败 */

        //取消微信 是错误完成

        if (Singleton<GameTempData>.Instance.bindingWXcallBackSta == GameTempData.ST_NULL) {
            // Same routing as SetWXCode: a failed login runs the login-failure path, while a
            // pending binding is told through E_LOGIC_BINDING_WX_OF_SDK with no payload.
            GameServerData.LoginWxFaild();
        } else {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_BINDING_WX_OF_SDK, null);
        }

    }

    /** 获取微信登录Code */
    public string GetWxCode() {
        return this.wxLoginCode;
    }
    /*-----------------已进入人脸识别过程等待服务器更新信息-------------*/

    /** 是否正在实名认证 */
    public bool isSigning() {
        // cardStatus 2 means verification is in progress and 0 means it has not started; other
        // values match neither check.
        return this.cardStatus == 2;
    }

    /** 是否没有做实名认证 */
    public bool isNoSigning() {
        return this.cardStatus == 0;
    }

    /** 是否绑定微信*/
    public bool isBindingWX() {
        // Binding is judged only by whether a WeChat profile object is present.
        return this.wxInfo != null ;
    }

    /** 设置登录标记 */
    public void setLogin() {
        this.isLoginFlag = true;
    }

    /** 当前是否登录 */
    public bool isLogin() {
        return this.isLoginFlag;
    }

    /** 获取要跳转到实名认证页面的路径 */
    public string getJumpWWWSignPath() {
        return Singleton<GameTempData>.Instance.www_signing_path;
    }
}
