/*
 * Holds one HTTP request and its outcome. Callers append key=value pairs, the URL is built from
 * them, and the sender writes the response text, success flag and error state back into the same
 * object.
 */
using System.Text;

public class CreateHttpParam {
	public StringBuilder paramContent = new StringBuilder();
	public string key = "-1";
	public string receiveContent = string.Empty;
	public HttpErrorCode errorCode = new HttpErrorCode();
	public bool canComboProtocol = false;
	public long only_protocol_long_key;
	public bool isSuccess = false;
	public bool testAD = false;
	public BaseSendProtocolData sendProtocolData;
	public void clearContent(){
		paramContent = new StringBuilder ();
	}

	/// <summary>
	/// Pairs are joined with &amp; and are not URL-encoded; append("a","1") then append("b",2L)
	/// gives a=1&amp;b=2.
	/// </summary>
	public void append(string key,string value){
		if (paramContent.Length > 0) {
			paramContent.Append ("&");
		}
		paramContent.Append (key + "=" + value);
	}

	public void append(string key,long value){
		if (paramContent.Length > 0) {
			paramContent.Append ("&");
		}
		paramContent.Append (key + "=" + value);
	}

	public string getFullPath(){
		if (testAD) {
			return getTestADPath ();
		}
		return getDefaultPath ();
	}

	public string getTestADPath(){
		return NetManager.http_front + "/miaomiao/testAd?userId="+Singleton<GameServerData>.Instance.gsLoginData.userId+"&extra="+paramContent;
	}

	public string getDefaultPath(){
		string path;
		// The ? is added only when at least one pair exists, so an empty param yields the bare
		// start path.
		if (paramContent.Length > 0) {
			path = NetManager.getPathStart () + "?" + paramContent;
		} else {
			path = NetManager.getPathStart ();
		}
		return path;
	}

	public string getProtocolID(){
		return key;
	}

	public int getKeyOfInt(){
		// int.Parse throws for a non-numeric key.
		return int.Parse (key);
	}
}
