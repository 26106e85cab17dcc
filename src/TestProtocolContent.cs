/*
 * Test harness driven from the Unity inspector: ticking a bool sends one protocol request on the
 * next frame. Start initialises the NetManager singleton, and the requests sent later come after
 * that call. Update checks each flag in a fixed order and clears it before calling its handler, so
 * each tick fires once. If several flags are set together, they all go out in that order within
 * one frame. Most handlers build a CreateHttpParam through SendProtocol and pass it to the Https
 * singleton; the save and load handlers go through SendProtocolLogic instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class TestProtocolContent:MonoBehaviour{
	/// <summary>
	/// Each bool here is a one-shot trigger, and Update sets it back to false after reading it.
	/// </summary>
	public bool testWXLogin;
    public bool sendProtocol1;
    public bool sendProtocol2;
    public bool sendProtocol7;
    public bool sendProtocol200;
    public bool getHeadTexture;
    public bool sendTestExtra;
    public bool sendProtocol201;
    public bool sendProtocol203;
    /// <summary>
    /// Work id passed to the 204 begin-work request.
    /// </summary>
    public int workId;
    public bool sendProtocol204;
    public bool sendProtocol205;
    public bool sendProtocol206;
    /// <summary>
    /// taskType and taskid feed both 207 and 208, so one setting targets the same task for the
    /// claim and the update.
    /// </summary>
    public int taskType;
    public int taskid;
    public bool sendProtocol207;
    public bool sendProtocol208;
    public bool sendProtocol209;
    public bool sendProtocol210;
    public bool sendProtocol211;
    public bool sendProtocol212;
    public bool sendProtocol213;
    public bool sendProtocol214;
    public bool sendProtocol216;
    public bool sendProtocol217;
    /// <summary>
    /// URL fetched by getHeadTextureLogic.
    /// </summary>
    public string headpath = "http://avatar.example/mmopen/sample-head/0";
    /// <summary>
    /// Payload for the extra test, also the optional post value in the coin-flip handlers.
    /// </summary>
    public string  extra = "a";
    /// <summary>
    /// Inputs for 205, 213 and 214, with defaults of 1, 2 and 1.
    /// </summary>
    public int shakeType = 1;
    public int animalID = 2;
    public int mapID = 1;
    /// <summary>
    /// Drives the even-or-odd choice in the 201, 203, 205 and 206 handlers.
    /// </summary>
    public System.Random r = new System.Random();
	void Start () {
        // Runs once before any Update, so the network singleton is initialised before the first
        // flag is handled.
        Singleton<NetManager>.Instance.init();
	}


	/// <summary>
	/// The flags are checked top to bottom, so 216 is handled before 217 and setting both saves and
	/// then loads in the same frame.
	/// </summary>
	void Update () {
        if(testWXLogin)
		{
			// The flag is cleared before the call, so it is already off even if the handler
			// throws.
			testWXLogin = false;
            testWXLoginLogic();
		}
        if(sendProtocol1)
        {
            sendProtocol1 = false;
            sendProtocol1Logic();
        }
        if(sendProtocol2)
        {
            sendProtocol2 = false;
            sendProtocol2Logic();
        }
        if(sendProtocol7)
        {
            sendProtocol7 = false;
            sendProtocol7Logic();
        }
        if(sendProtocol200)
        {
            sendProtocol200 = false;
            sendProtocol200Logic();
        }
        if(getHeadTexture)
        {
            getHeadTexture = false;
            getHeadTextureLogic();
        }
        if(sendTestExtra)
        {
            sendTestExtra = false;
            sendTestExtraLogic();
        }
		if(sendProtocol201)
		{
			sendProtocol201 = false;
			sendProtocol201Logic();
		}
        if(sendProtocol203)
        {
            sendProtocol203 = false;
            sendProtocol203Logic();
        }
        if(sendProtocol204)
        {
            sendProtocol204 = false;
            sendProtocol204Logic();
        }
        if(sendProtocol205)
        {
            sendProtocol205 = false;
            sendProtocol205Logic();
        }
        if(sendProtocol206)
        {
            sendProtocol206 = false;
            sendProtocol206Logic();
        }
        if(sendProtocol207)
        {
            sendProtocol207 = false;
            sendProtocol207Logic();
        }
        if(sendProtocol208)
        {
            sendProtocol208 = false;
            sendProtocol208Logic();
        }
        if(sendProtocol209)
        {
            sendProtocol209 = false;
            sendProtocol209Logic();
        }
        if(sendProtocol210)
        {
            sendProtocol210 = false;
            sendProtocol210Logic();
        }
        if(sendProtocol211)
        {
            sendProtocol211 = false;
            sendProtocol211Logic();
        }
        if(sendProtocol212)
        {
            sendProtocol212 = false;
            sendProtocol212Logic();
        }
        if (sendProtocol213)
		{
            sendProtocol213 = false;
            sendProtocol213Logic();
		}
        if(sendProtocol214)
        {
            sendProtocol214 = false;
            sendProtocol214Logic();
        }
        if(sendProtocol216)
        {
            sendProtocol216 = false;
            sendProtocol216Logic();
        }
        if(sendProtocol217)
        {
			sendProtocol217 = false;
            sendProtocol217Logic();
        }
	}


    /// <summary>
    /// Encodes a fresh Protocol_WXLogin and logs the JSON through Debug.LogError; nothing is sent.
    /// </summary>
    public void testWXLoginLogic()
	{
		Protocol_WXLogin protocolContent = new Protocol_WXLogin();
        Debug.LogError(protocolContent.encode());
	}

    /// <summary>
    /// The request built by SendProtocol is handed to the Https singleton at once.
    /// </summary>
    public void sendProtocol1Logic(){
        CreateHttpParam createHttpParam = SendProtocol.GetRegister();
		SingletonMono<Https>.Instance.send(createHttpParam);

    }

    public void sendProtocol2Logic(){
        CreateHttpParam createHttpParam = SendProtocol.GetWXLogin();
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol7Logic(){
        CreateHttpParam createHttpParam = SendProtocol.GetTokenLogin();
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol200Logic(){
        CreateHttpParam createHttpParam = SendProtocol.GetUserInfoData();
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    /// <summary>
    /// Fetches headpath directly, with no CreateHttpParam involved.
    /// </summary>
    public void getHeadTextureLogic(){
        SingletonMono<Https>.Instance.GetHeadTexture(headpath);
    }

    public void sendTestExtraLogic(){
        CreateHttpParam createHttpParam = SendProtocol.GetTestExtra(extra);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol201Logic(){
		string post = null;
        // An even r.Next() sets post to extra, and an odd one leaves it null, so over repeated
        // ticks GetFlyBox sees both cases.
        if(r.Next() % 2 == 0){
		 	post = extra;
		}else{
		}

		
		
        CreateHttpParam createHttpParam = SendProtocol.GetFlyBox(post);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol203Logic(){
		string post = null;
        // Same even-or-odd choice as the 201 handler, here for the work reward.
        if(r.Next() % 2 == 0){
		 	post = extra;
		}else{
		}

        CreateHttpParam createHttpParam = SendProtocol.GetWorkReward(post);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol204Logic(){
        CreateHttpParam createHttpParam = SendProtocol.GetBeginWork(workId);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }
    public void sendProtocol213Logic(){
        // Only animalID varies; the second argument is always null.
        CreateHttpParam createHttpParam = SendProtocol.GetComboReward(animalID, null);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }
    public void sendProtocol214Logic(){
        // Only mapID varies; the second argument is always null.
        CreateHttpParam createHttpParam = SendProtocol.GetUnlockMap(mapID, null);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }
    public void sendProtocol205Logic(){
		string post = null;
        if(r.Next() % 2 == 0){
		 	post = extra;
		}else{
		}

        CreateHttpParam createHttpParam = SendProtocol.GetShake(shakeType, extra);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol206Logic(){
		string post = null;
        if(r.Next() % 2 == 0){
		 	post = extra;
		}else{
		}

        CreateHttpParam createHttpParam = SendProtocol.GetSign(extra);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol207Logic(){
        // Passes null as the third argument along with the shared task fields.
        CreateHttpParam createHttpParam = SendProtocol.GetTaskReward(taskType,taskid, null);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol208Logic(){
        CreateHttpParam createHttpParam = SendProtocol.GetUpdateTask(taskType,taskid);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol209Logic(){
        CreateHttpParam createHttpParam = SendProtocol.GetUpdateCatColumn();
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol210Logic(){
        CreateHttpParam createHttpParam = SendProtocol.GetUpdateGoldCoin();
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol211Logic(){
        // Fixed arguments 1 and 1; no inspector field feeds this request.
        CreateHttpParam createHttpParam = SendProtocol.GetUpdateCatCoin(1,1);
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol212Logic(){
        CreateHttpParam createHttpParam = SendProtocol.GetUpdateADCount();
        SingletonMono<Https>.Instance.send(createHttpParam);
    }

    public void sendProtocol216Logic()
    {
        //增加一组元素存储
        List<KeyValue> kv = new List<KeyValue>();
        // Stores the AnimalVarSystem encoding as a single key-value pair under animal_var. The
        // list and the true flag are passed to SendProtocol_SaveData as given.
        string key = "animal_var";
        string value = AnimalVarSystem.Instance().encode();
        kv.Add(new KeyValue(key, value));
        SendProtocolLogic.SendProtocol_SaveData(kv, true);

    }

    public void sendProtocol217Logic(){
        // Loads through SendProtocolLogic with a null argument, bypassing SendProtocol and Https
        // here.
        SendProtocolLogic.SendProtocol_LoadData(null);
    }
}
