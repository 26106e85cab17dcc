using UnityEngine;
/**
 * 调试性模块 所有调整部分 全部置 0 或 false
 * 
 */
public class GzDebug : MonoBehaviour {
	/// <summary>
	/// These are compile-time constants, so changing one needs a rebuild. Code behind a false
	/// branch is not reached.
	/// </summary>
	public const bool IS_SIGN_LOGIC = false;//每日签到 默认true 打开签到功能
	public const bool RUN_GZNODE = false;//触发GzNode 测试点部分
	public const bool NOT_AD = false;//不运行任何广告 false
	public const bool NOT_REPORTER = false;//关闭能量
	public const bool EVERY_LOGIN_NO_SIGNING = false;//每次登录都需要登录 签到
	
	public const bool TEST_VALUE = false;//测试部分
	/// <summary>
	/// Per the notes here, these two must be checked before a pre-release build.
	/// </summary>
	public const bool HANDLE_GOLD = true;//强制存储 默认true 需要预发布前设置为true
	public const bool TRUE_NOT_FORCE_SAVE = true;//仅仅存储到本地 不上传服务器 需要预发布前设置为false
	public const bool SAVE_VAR_DATA = true;//是否保存临时参数
	public const bool FLAG_PLAY_AUDIO = true;//播放音乐
	public const bool FLAG_AD_SHOW_CLOSE = true;//广告播放完毕 是否立刻关闭
	public const bool FLAG_UNITY_NOT_AD_LOGIC = true;//运行逻辑
	public const bool FLAG_CAT_BUY_NOT_SET_ANIMAL_ID = true;//购买家电不用设置发放动物ID
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
