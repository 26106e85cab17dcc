/*
 * Holds one game setting as a key, a type code, a readme text and a boxed value, and turns it to
 * and from a pipe-separated save line. Each typed setData stores the value in _data and sets
 * data_type to match, and the typed getters cast _data back, so a getter must match the stored
 * type. getSaveString writes key|type|readme|value; parseSaveString splits such a line and fills a
 * new or given instance through the same setData calls. Floats and vector parts are written and
 * read in the invariant culture, so one culture's output reads back in any other.
 */
using System.Globalization;
using UnityEngine;

public class GameSettingData : ABS_SystemItemDataOfLong
{
    /// <summary>
    /// Separates the four fields of a save line: key, type code, readme and value.
    /// </summary>
    public const char INTERVAL = '|';
    /// <summary>
    /// Separates x, y and z inside a vector value; parseSaveString splits on the same comma
    /// literal.
    /// </summary>
    public const char vector3_interval = ',';
    //数据类型
    public const int DT_NULL = -1;
    public const int DT_V3 = 0;
    public const int DT_INT = 1;
    public const int DT_BOOL = 2;
    public const int DT_STRING = 3;
    public const int DT_FLOAT = 4;
    /// <summary>
    /// Holds one of the DT_* codes; getSaveString picks its value format from it.
    /// </summary>
    public int data_type;
    public object _data;


    //这里对数值的描述不要修改
    public int data_key;
    public string readme = string.Empty;

    /// <summary>
    /// The constructor sets no value, so _data stays null until a setter runs; getDataValue and
    /// getMessage need a value first.
    /// </summary>
    public GameSettingData(int _data_key, string _readme = "")
    {
        data_key = _data_key;
        readme = _readme;
    }

    public void setData(Vector3 value)
    {
        _data = value;
        data_type = DT_V3;
    }

    public void setData(float value)
    {
        _data = value;
        data_type = DT_FLOAT;
    }

    public void setData(int value)
    {
        _data = value;
        data_type = DT_INT;
    }

    public void setData(bool value)
    {
        _data = value;
        data_type = DT_BOOL;
    }

    public void setData(string value)
    {
        _data = value;
        data_type = DT_STRING;
    }

    public long getKey()
    {
        return data_key;
    }

    public string getMessage()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("数据" + data_key + " 值类型" + data_type + " 值 " + getDataValue() + " : " + readme);
        return sb.getMessage();
    }

    public string getDataOfString()
    {
        return ((string)this._data);
    }

    public int getDataOfInt()
    {
        // Like the other typed getters, this unboxes _data with a cast, so it throws
        // InvalidCastException when the stored value has another type, e.g. a float read as int.
        return ((int)this._data);
    }

    public object getDataOfObject()
    {
        return this._data;
    }

    public void setDataOfObject(object obj)
    {
        // Unlike the typed setters, this leaves data_type as it was, so the new object should have
        // the type data_type already names.
        this._data = obj;
    }

    public bool getDataOfBool()
    {
        return ((bool)this._data);
    }

    public Vector3 getDataOfVector3()
    {
        return ((Vector3)this._data);
    }

    public float getDataOfFloat()
    {
        return ((float)this._data);
    }

    public string getDataValue()
    {
        return _data.ToString();
    }

    /// <summary>
    /// 改变当前数据的信息只能是int
    /// </summary>
    public void changeValue(int value)
    {
        // Works only when _data holds an int: with 5 stored, changeValue(3) stores 8; a stored
        // float makes the cast throw.
        this._data = ((int)this._data)+value;
    }

	/// <summary>
	/// 改变当前数据的信息只能是float
	/// </summary>
	public void changeValue(float value)
	{
		this._data = ((float)this._data)+value;
	}

    /// <summary>
    /// Flips a stored bool, true to false and false to true; any other stored type makes the cast
    /// throw.
    /// </summary>
    public void changeValueofBleed()
    {
        this._data = !((bool)this._data);
    }


    public string getSaveString()
    {
        // Example: key 10, type DT_V3, readme "r" and value (0,1,0) give "10|0|r|0,1,0".
        string saveString = data_key.ToString() + INTERVAL + data_type.ToString() + INTERVAL + readme + INTERVAL;
        // A data_type with no case adds nothing after the last separator.
        switch (data_type)
        {
            case DT_BOOL:
                saveString += getDataOfBool().ToString();
                break;
            case DT_FLOAT:
                // Written in the invariant culture, so a comma decimal separator cannot clash with
                // vector3_interval or fail to read back.
                saveString += getDataOfFloat().ToString(CultureInfo.InvariantCulture);
                break;
            case DT_INT:
                saveString += getDataOfInt().ToString();
                break;
            case DT_STRING:
                saveString += getDataOfString();
                break;
            case DT_V3:
                Vector3 v3 = getDataOfVector3();
                saveString += v3.x.ToString(CultureInfo.InvariantCulture) + vector3_interval + v3.y.ToString(CultureInfo.InvariantCulture) + vector3_interval + v3.z.ToString(CultureInfo.InvariantCulture);
                break;
        }
        return saveString;
    }

    public static GameSettingData parseSaveString(string value, GameSettingData gsd = null)
    {
        //拆分字符串
        string[] values = value.Split(INTERVAL);
        try
        {
            // Parsing the key and type first means a bad number or a line with too few fields
            // throws into the catch before anything changes.
            int data_key = int.Parse(values[0]);
            int data_type = int.Parse(values[1]);
            // A given gsd is reused and its key and readme are overwritten; with none, a new
            // instance is made.
            if (gsd == null)
            {
                gsd = new GameSettingData(data_key, string.Empty);
            }
            else
            {
                gsd.data_key = data_key;
            }
            gsd.readme = values[2];
            // Set before the switch, so an unknown type code is kept while _data stays unchanged;
            // every known code is set again by the matching setData.
            gsd.data_type = data_type;
            string curData = values[3];
            switch (data_type)
            {
                case DT_BOOL:
                    gsd.setData((bool.Parse(curData)));
                    break;
                case DT_FLOAT:
                    gsd.setData((float.Parse(curData, CultureInfo.InvariantCulture)));
                    break;
                case DT_INT:
                    gsd.setData((int.Parse(curData)));
                    break;
                case DT_STRING:
                    gsd.setData(curData);
                    break;
                case DT_V3:
                    //拆分数值
                    string[] v3_tmp = curData.Split(',');
                    Vector3 curV3 = new Vector3(float.Parse(v3_tmp[0], CultureInfo.InvariantCulture), float.Parse(v3_tmp[1], CultureInfo.InvariantCulture), float.Parse(v3_tmp[2], CultureInfo.InvariantCulture));
                    gsd.setData(curV3);
                    break;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
            // Any parse or index failure is logged and gives null, so callers must check the
            // result.
            return null;
        }
        
        return gsd;
    }
}
