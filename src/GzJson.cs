/*
 * A debug MonoBehaviour that turns Inspector checkboxes into one-shot JSON tests with LitJson.
 * Update clears each ticked flag before running its test, so each tick runs the test once. The
 * tests build or parse TestA and TestA_List objects and log their serialized form through
 * GzJsonItem.encode. TestA_List and Testb fill in sample values in their initializers and
 * constructor, including KeyValue entries and a DefaultSystemOfMap.
 */
using UnityEngine;
using System.Collections.Generic;

public class GzJson : MonoBehaviour {

    public bool printTestA;
    public bool toTestA;

    public bool printTestAList;
    public bool toTestAList;

    public TestA testa;

    public bool testKV;

    public string jsonTest;
    public string jsonTestAList;
    public string jsonData = "{\"code\":0,\"data\":\"11\",\"message\":\"ok\"}";

    void Start () {
    }
    
    void Update () {
        if (printTestA)
        {
            // The flag is reset first, so the test runs once per tick rather than on every frame.
            printTestA = false;
            printTestALogic();
        }
        if(toTestA)
        {
            toTestA = false;
            toTestALogic();
        }

        if (printTestAList)
        {
            printTestAList = false;
            printTestAListLogic();
        }
        if (toTestAList)
        {
            toTestAList = false;
            toTestAListLogic();
        }
        if (testKV)
        {
            testKV = false;
            testKVLogic();
        }
        
    }
    public void printTestAListLogic()
    {

    }

    public void toTestAListLogic()
    {
        // The text in jsonTestAList is parsed into a new TestA_List and logged after encoding it
        // again.
        TestA_List test = LitJson.JsonMapper.ToObject<TestA_List>(jsonTestAList);
        Debug.LogError(test.encode());
    }

    public void printTestALogic()
    {
        testa = new TestA();
        Debug.LogError(testa.encode());
    }

    public void toTestALogic()
    {
        TestA test = LitJson.JsonMapper.ToObject<TestA>(jsonTest);
        Debug.LogError(test.encode());

    }

    public void testKVLogic()
    {

    }
}

public class GzJsonItem
{
    public virtual string encode()
    {
        // Serializes the runtime object, so subclasses get their own public fields in the output
        // without overriding this method.
        return LitJson.JsonMapper.ToJson(this);
    }

}

public class TestA : GzJsonItem
{
    public TestA()
    {
        
    }
    public string value_int;
    public string value_string;
}

public class TestA_List : GzJsonItem
{
    public TestA_List()
    {
        // Each new TestA_List starts with two strings, a KeyValue on testb and one map entry, and
        // it logs that KeyValue's message.
        value.Add("10");
        value.Add("ab");

        // Replaces the KeyValue that Testb's field initializer created.
        testb.kv = new KeyValue(100, "k_v_100");
        Debug.LogError(testb.kv.getMessage());

        map.putData(new KeyValue("map", "value"));
    }

    public List<string> value = new List<string>();

    public DefaultSystemOfMap map = new DefaultSystemOfMap();

    public Testb testb = new Testb();
}

public class Testb
{
    public string testBName = "testbName";

    public KeyValue kv = new KeyValue(123, "value");
}

/// <summary>
/// 含有基础子项的系统
/// </summary>
public class ABS_SystemOfGroup : ABS_BaseSystemOfGroup
{
    public ABS_SystemOfGroup()
        : base()
    {

    }

    /// <summary>
    /// 清空当前组下的所有数据
    /// </summary>
    public void clearAllDataOfGroup()
    {
        // The base getAllData returns null, so this method and getAllDataOfSubItem need a subclass
        // that overrides it.
        List<ABS_SystemItemData> lst = getAllData();
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i] is ABS_BaseSystemOfGroup)
            {
                ((ABS_BaseSystemOfGroup)lst[i]).clear();
            }
        }
    }

    /// <summary>
    /// 确保不为空
    /// </summary>
    /// <returns></returns>
    public virtual List<ABS_SystemItemData> getAllData()
    {
        return null;
    }

    /// <summary>
    /// 清空当前页面
    /// </summary>
    public override void clear()
    {
    }

    /// <summary>
    /// 获取当前页面下的子数据
    /// </summary>
    /// <returns></returns>
    public List<ABS_SystemItemData> getAllDataOfSubItem()
    {
        List<ABS_SystemItemData> lstResult = new List<ABS_SystemItemData>();
        List<ABS_SystemItemData> lstData = getAllData();

        for (int i = 0; i < lstData.Count; i++)
        {
            ABS_SystemItemData itemData = lstData[i];
            // Nested groups are flattened recursively, so the result holds only non-group items.
            // For example, item A plus a group of B and C gives [A, B, C].
            if (itemData is ABS_SystemOfGroup)
            {
                List<ABS_SystemItemData> lstSubData = ((ABS_SystemOfGroup)itemData).getAllDataOfSubItem();
                for (int j = 0; j < lstSubData.Count; j++)
                {
                    lstResult.Add(lstSubData[j]);
                }
            }
            else
            {
                lstResult.Add(itemData);
            }
        }

        return lstResult;
    }
}
