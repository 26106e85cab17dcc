/*
 * Gathers test switches. The const flags are fixed at compile time, while the instance fields can
 * be changed on the singleton at run time or in the inspector.
 */
using UnityEngine;

public class GzTest : Singleton<GzTest> {
	public const bool QUICK_BUY = false;//快速购买开启 默认关闭
	public const bool TEST_SIGN = false;
	public const bool TEST_INVITE = false;//邀请测试版
	public const bool TEST_OFF_TIME = false;//测试离线时间
	public const bool TEST_LOGIN_SHOW_TEST = false;//测试用登录界面也使用12点误差测试版
	public const bool TEST_TOKEN = false;//开启值
	public const string TEST_USER_ID = "9";//99 5 8 9
	public const string TEST_TOKEN_VALUE = "YOUR_TEST_TOKEN";
	public const bool TEST_AD_NOT_PREPARE = false;
	public const bool TEST_LOGIN_TOKEN_FAIL = false;//在通过userid token的方式 token匹配不成功 失败
	public const bool TEST_WORK_TIME = false;

	/// <summary>
	/// Only the non-const fields from here down are reached through
	/// Singleton&lt;GzTest&gt;.Instance; the consts are read through the type name.
	/// </summary>
	public bool TEST_AD_COUNT = false;
	public bool TEST_SUB_GOLD = false;
	public bool TEST_AD_WAIT_SHOW_CLOSE = false;//测试广告关闭按钮由于延时不显示的bug
	public bool TEST_HEAD_PATH = false;//测试头像链接的问题
	public bool TEST_TAKE_CASH_LOG = false;//测试下用户提现记录
	public bool TEST_TAKE_CASH = false;//提现接口
	public bool TEST_SIGNING_THE_THRID_PART = false;
	public bool TEST_OFF_LINE_TIME = false;
	public bool TEST_UNLOCK_MAP_LV = false;//测试解锁地图ID

	public bool TEST_WX_LOGIN_SUCCESS = false;//登录成功
	public int  TEST_SIGNING_THE_THRID_PART_VALUE = 2;//允许value 2 支付宝 1 微信
	public bool TEST_PHONE_LOGIN_SUCCESS = true;
	public bool TEST_SUCCESS_ANTHENTICATION_ID = false;

}
