/*
 * Keeps two GameSettingSystem tables, one under GST_DEFAULT and one under GST_CUR, each holding
 * GameSettingData entries keyed by FT_* codes. Instance() creates the singleton once and runs
 * init, which fills both tables with the same starting values and then calls LoadData on the
 * current table. The instance setters create an entry when the key is missing; the static setters
 * and changers act only on entries that already exist. The static getters and table accessors read
 * the instance field directly, so Instance() must have run before any of them.
 */
using UnityEngine;

public class GameSettingManager : ABS_SystemOfVectorOfLongT<GameSettingSystem> {

    /// <summary>
    /// Set only by Instance(); the static members read it without creating it.
    /// </summary>
    static GameSettingManager instance;

    public static GameSettingManager Instance()
    {
        if (instance == null)
        {
            instance = new GameSettingManager();
            // init runs once, right after creation, so both tables exist from the first access on.
            instance.init();
            
        }
        return instance;
    }

    /// <summary>
    /// 游戏设置的初始化
    /// </summary>
    public void init()
    {
        //设置默认值系统
        GameSettingSystem ds = new GameSettingSystem(GameSettingConstant.GST_DEFAULT);
        // Both tables must be added before any setDefaultValueOf call, since those calls fetch the
        // tables by GST key.
        putData(ds);
        //设置当前值系统
        ds = new GameSettingSystem(GameSettingConstant.GST_CUR);
        putData(ds);

        //对默认值加载数据
        setDefaultValueOfFloat(GameSettingConstant.FT_CAMERA_FAR, -31.0f,true,"镜头远");
        setDefaultValueOfFloat(GameSettingConstant.FT_CAMERA_HEIGHT, -12.0f, true, "镜头高");
        // Camera rotate, attack value and rotate speed are stored as int, so they must be read
        // with the int getters; a float getter on them throws.
        setDefaultValueOfInt(GameSettingConstant.FT_CAMERA_ROTATE, 52, true,"镜头角度");
        setDefaultValueOfFloat(GameSettingConstant.FT_ATTACK_SPEED, 0.1f, true, "受击频率");
        setDefaultValueOfInt(GameSettingConstant.FT_ATTACK_VALUE, 5, true, "攻击力");
        setDefaultValueOfInt(GameSettingConstant.FT_ROTATE_SPEED, 720, true, "旋风斩速度");
        setDefaultValueOfFloat(GameSettingConstant.FT_DIE_SCALE, 0.2f, true, "死亡时缩放多少");
        setDefaultValueOfFloat(GameSettingConstant.FT_DIE_EFFECT_TIME, 5f, true, "死亡时弹跳时间");
        setDefaultValueOfFloat(GameSettingConstant.FT_DIE_EFFECT_SPEED, 30f, true, "死亡弹跳速度");
        setDefaultValueOfVector3(GameSettingConstant.FT_DIE_ROTATE, new Vector3(0f,1f,0f), true, "死亡特效旋转");
        setDefaultValueOfFloat(GameSettingConstant.FT_AUTO_CREATE_ENEMY_TIME, 0.1f, true, "自动刷怪的时间");
        setDefaultValueOfFloat(GameSettingConstant.FT_ATTACK_DISTANCE, 8f, true, "攻击距离");
        setDefaultValueOfFloat(GameSettingConstant.FT_ATTACK_FIND_DISTANCE, 2f, true, "找怪距离");

        //设置当前数值的信息
        Debug.LogError(getBaseMessage());
        // Runs after every default and current entry is in place.
        getCurSystem().LoadData();   
    }

    //设置默认值
    public void setDefaultValueOfInt(int key, int value,bool syncCurValue = false , string name = "")
    {
        // Each setDefaultValueOf method follows the same steps: get the default table, create and
        // add the entry if the key is missing, store the typed value, then copy it to the current
        // table when syncCurValue is true.
        GameSettingSystem gss = getItemOfKey(GameSettingConstant.GST_DEFAULT);
        GameSettingData gsd = gss.getItemOfKey(key);
        if (gsd == null)
        {
            gsd = new GameSettingData(key,name);
            gss.putData(gsd);
        }
        gsd.setData(value);
        if (syncCurValue)
        {
            // Three arguments select the instance overload, which creates the current entry if it
            // is missing.
            setCurValueOfInt(key, value, name);
        }
    }

    public void setDefaultValueOfVector3(int key, Vector3 value, bool syncCurValue = false, string name = "")
    {
        GameSettingSystem gss = getItemOfKey(GameSettingConstant.GST_DEFAULT);
        GameSettingData gsd = gss.getItemOfKey(key);
        if (gsd == null)
        {
            gsd = new GameSettingData(key, name);
            gss.putData(gsd);
        }
        gsd.setData(value);
        if (syncCurValue)
        {
            setCurValueOfVector3(key, value, name);
        }
    }

    public void setDefaultValueOfFloat(int key, float value, bool syncCurValue = false, string name = "")
    {
        GameSettingSystem gss = getItemOfKey(GameSettingConstant.GST_DEFAULT);
        GameSettingData gsd = gss.getItemOfKey(key);
        if (gsd == null)
        {
            gsd = new GameSettingData(key, name);
            gss.putData(gsd);
        }
        gsd.setData(value);
        if (syncCurValue)
        {
            setCurValueOfFloat(key, value, name);
        }
    }

    public void setDefaultValueOfBool(int key, bool value, bool syncCurValue = false, string name = "")
    {
        GameSettingSystem gss = getItemOfKey(GameSettingConstant.GST_DEFAULT);
        GameSettingData gsd = gss.getItemOfKey(key);
        if (gsd == null)
        {
            gsd = new GameSettingData(key, name);
            gss.putData(gsd);
        }
        gsd.setData(value);
        if (syncCurValue)
        {
            setCurValueOfBool(key, value, name);
        }
    }

    //设置当前值
    public void setCurValueOfBool(int key, bool value, string name = "")
    {
        GameSettingSystem gss = getItemOfKey(GameSettingConstant.GST_CUR);
        GameSettingData gsd = gss.getItemOfKey(key);
        if (gsd == null)
        {
            gsd = new GameSettingData(key, name);
            gss.putData(gsd);
        }
        gsd.setData(value);
    }

    //设置当前值
    public void setCurValueOfInt(int key, int value, string name = "")
    {
        GameSettingSystem gss = getItemOfKey(GameSettingConstant.GST_CUR);
        GameSettingData gsd = gss.getItemOfKey(key);
        if (gsd == null)
        {
            gsd = new GameSettingData(key, name);
            gss.putData(gsd);
        }
        gsd.setData(value);
    }

    public void setCurValueOfVector3(int key, Vector3 value, string name = "")
    {
        GameSettingSystem gss = getItemOfKey(GameSettingConstant.GST_CUR);
        GameSettingData gsd = gss.getItemOfKey(key);
        if (gsd == null)
        {
            gsd = new GameSettingData(key, name);
            gss.putData(gsd);
        }
        gsd.setData(value);
    }

    public void setCurValueOfFloat(int key, float value, string name = "")
    {
        GameSettingSystem gss = getItemOfKey(GameSettingConstant.GST_CUR);
        GameSettingData gsd = gss.getItemOfKey(key);
        if (gsd == null)
        {
            gsd = new GameSettingData(key, name);
            gss.putData(gsd);
        }
        gsd.setData(value);
    }

    //设置当前值
    public void setCurValueOfObj(int key, object value)
    {
        GameSettingSystem gss = getItemOfKey(GameSettingConstant.GST_CUR);
        GameSettingData gsd = gss.getItemOfKey(key);
        // Needs an entry already present under key, since a missing one is not created, and
        // data_type is left unchanged.
        gsd.setDataOfObject(value);

    }


    public static Vector3 getVector3OfDefaultValue(int key)
    {
        // Each static getter chains two key lookups and a typed cast, so a missing key or a type
        // mismatch throws instead of returning a default.
        return instance.getItemOfKey(GameSettingConstant.GST_DEFAULT).getItemOfKey(key).getDataOfVector3();
    }

    public static Vector3 getVector3OfCurValue(int key)
    {
        return instance.getItemOfKey(GameSettingConstant.GST_CUR).getItemOfKey(key).getDataOfVector3();
    }

    public static float getFloatOfDefaultValue(int key)
    {
        return instance.getItemOfKey(GameSettingConstant.GST_DEFAULT).getItemOfKey(key).getDataOfFloat();
    }

    public static float getFloatOfCurValue(int key)
    {
        return instance.getItemOfKey(GameSettingConstant.GST_CUR).getItemOfKey(key).getDataOfFloat();
    }

    public static bool getBoolOfCurValue(int key)
    {
        return instance.getItemOfKey(GameSettingConstant.GST_CUR).getItemOfKey(key).getDataOfBool();
    }

    public static int getIntOfDefaultValue(int key)
    {
        return instance.getItemOfKey(GameSettingConstant.GST_DEFAULT).getItemOfKey(key).getDataOfInt();
    }

    public static int getIntOfCurValue(int key)
    {
        return instance.getItemOfKey(GameSettingConstant.GST_CUR).getItemOfKey(key).getDataOfInt();
    }

    public static object getObjectOfDefaultValue(int key)
    {
        return instance.getItemOfKey(GameSettingConstant.GST_DEFAULT).getItemOfKey(key).getDataOfObject();
    }

    public static void revetValueOfKey(int key)
    {
        // Puts the default table's object for key into the current entry of the same key; both
        // entries must exist.
        instance.setCurValueOfObj(key, getObjectOfDefaultValue(key));
    }

    public static void changeCurValueOfInt(int key, int value)
    {
        // Example: with attack value 5 stored, changeCurValueOfInt(FT_ATTACK_VALUE, 2) leaves 7 in
        // the current table.
        getCurSystem().getItemOfKey(key).changeValue(value);
    }

	public static void changeCurValueOfFloat(int key, float value)
	{
		getCurSystem().getItemOfKey(key).changeValue(value);
	}

    /// <summary>
    /// A two-argument call picks this static overload over the instance one with the optional name,
    /// and this one expects the entry to exist already.
    /// </summary>
    public static void setCurValueOfInt(int key,int value)
    {
        getCurSystem().getItemOfKey(key).setData(value);
    }
	public static void setCurValueOfFloat(int key,float value)
	{
		getCurSystem().getItemOfKey(key).setData(value);
	}

    public static void setCurValueOfBool(int key, bool value)
    {
        getCurSystem().getItemOfKey(key).setData(value);
    }

    public static void setCurValueOfVector3(int key, Vector3 value)
    {
        getCurSystem().getItemOfKey(key).setData(value);
    }

    public static GameSettingSystem getDefaultSystem()
    {
        return instance.getItemOfKey(GameSettingConstant.GST_DEFAULT);
    }

    public static GameSettingSystem getCurSystem()
    {
        return instance.getItemOfKey(GameSettingConstant.GST_CUR);
    }
    

}
