/*
 * Sends HTTP GET requests as coroutines and hands each finished CreateHttpParam to handle. It also
 * downloads images and raises an event with the result, and issues increasing keys for queued
 * requests. send only stamps a key and queues the param on NetManager, while sendLogic starts the
 * request at once. Get fills receiveContent, isSuccess and errorCode on the param before passing
 * it to handle.addHandle.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Networking;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


public class BypassCertificate : CertificateHandler
{
	/// <summary>
	/// Accepts a server certificate only if a chain can be built for it, with revocation not
	/// checked; data that cannot be parsed as a certificate yields false.
	/// </summary>
	protected override bool ValidateCertificate (byte[] certificateData)
	{
		try {
			X509Certificate2 certificate = new X509Certificate2 (certificateData);
			X509Chain chain = new X509Chain ();
			chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
			return chain.Build (certificate);
		} catch (CryptographicException) {
			return false;
		}
	}
}


public class Https : SingletonMono<Https> { 
	public string path = "https://www.baidu.com";
	public bool run = false;
	public HttpHandle handle;
	public long longkey = 100000L;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (run) {
			// Clearing run first makes the inspector toggle fire logic once per setting.
			run = false;
			logic ();
		}
	}	

	public UITexture ui_texture;
	public Texture texture; 

	public void logic(){
		CreateHttpParam param = new CreateHttpParam ();
		param.key = "10";
		StartCoroutine (Get (param));
	}

	public void sendLogic(CreateHttpParam param){
		StartCoroutine (Get (param));
	}

	public void send(CreateHttpParam param){
		// The key from getLongKey makes each queued param distinct, even when two share the same
		// protocol key.
		param.only_protocol_long_key = getLongKey ();
		Singleton<NetManager>.Instance.needSend.Add (param);
	}
	/**
	 * 统一处理受到的协议内容
	 * 如果受到的协议为Protocol会有些不同
	 */
	IEnumerator Get(CreateHttpParam param){
		StringBuffer sbSend = new StringBuffer ();
		sbSend.append("发送协议"+param.getFullPath());
		// int.Parse of the key runs before the request, so a non-numeric key throws here and no
		// request is sent.
		if(isShowSendLog(int.Parse(param.key)))
		Debug.LogError (sbSend.getMessage ());
		UnityWebRequest webRequest = UnityWebRequest.Get(param.getFullPath());
		yield return webRequest.SendWebRequest ();
		StringBuffer sbRec = new StringBuffer ();
		// HTTP errors and network errors take the same path and both set errorCode.notNet, so
		// handlers cannot tell them apart by that flag.
		if (webRequest.isHttpError || webRequest.isNetworkError) {
			Debug.LogError(webRequest.isHttpError);
			Debug.LogError(webRequest.isNetworkError);
			Debug.LogError(webRequest.error);
			Debug.LogError(webRequest.downloadHandler.text);
			sbRec.append ("接收失败");
			sbRec.append ("发送协议内容为 "+ param.getFullPath());
			param.receiveContent = webRequest.downloadHandler.text;
			Debug.LogError (sbRec.getMessage ());
			Tips.ShowTips ("请检查网络",0);
			// With no handle assigned, the result stays only on the param.
			if (handle != null) {
				param.errorCode.notNet = true;
				handle.addHandle(param);
			}
		} else {
			param.isSuccess = true;
			param.receiveContent = webRequest.downloadHandler.text;
			sbRec.append ("接收成功" +param.key + "内容" + param.receiveContent);
			sbRec.append ("发送协议内容为 "+ param.getFullPath());
			if(isShowSendLog(int.Parse(param.key)))
			Debug.Log (sbRec.getMessage ());

			if (handle != null) {
				handle.addHandle (param);
			}
		}
		webRequest.Dispose();
	}


	/**
	 * 下载远程资产
	 * 
	 */
	public void GetHeadTexture(string path){		
		StartCoroutine (DownloadPng (path));
	}

	/**
	 * 下载PNG
	 * 
	 */
	public IEnumerator DownloadPng(string path){
		WWW www = new WWW(path);
		yield return www;
		Texture2D textureValue = null;
		if (www.isDone && string.IsNullOrEmpty(www.error)) {
			textureValue = www.texture;
			// Event 14004 carries the downloaded texture to its listeners. No event fires if the
			// download failed.
			GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_DOWNLOAD_HEAD_IMG,GzEventParam.GetParam(textureValue));
		}
		www.Dispose();
	}
	void SaveTexture(){
		string path = Application.persistentDataPath + "/head.png";
		System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open);
		byte[] bytes = new byte[fs.Length];
		fs.Read(bytes, 0, bytes.Length);
		fs.Close();
	}
	//取出头像
	void LoadTexture(){
		string path = Application.persistentDataPath + "/head.png";
		// FileMode.Open throws if head.png does not exist.
		System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open);
		byte[] bytes = new byte[fs.Length];
		fs.Read(bytes, 0, bytes.Length);
		fs.Close();
		Texture2D texture = new Texture2D(1, 1, TextureFormat.ARGB4444, false);
		// LoadImage replaces the 1x1 placeholder size with the size of the decoded image.
		bool isLoad = texture.LoadImage(bytes);
		texture.Apply();
	}

	public long getLongKey(){
		// Increments before returning, so the first key issued is 100001, and keys keep rising for
		// the life of this component.
		longkey ++;
		return longkey;
	}

	public static bool isShowSendLog(int key){
		// Protocol keys 208, 209 and 210 are kept out of the send and receive logs; all other keys
		// are logged.
		switch(key){
		case 210://地图卡片
		case 209://单次广告
		case 208://累计广告
			return false;
		default:
			return true;
		}
	}
}
