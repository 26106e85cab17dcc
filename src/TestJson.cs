/*
 * Serializes this object to JSON with LitJson and stores it under the key "test" through GzSave.
 * load turns JSON text back into an object with JsonMapper.
 */
using UnityEngine;
using LitJson;

public class TestJson {
	
	public long gold_coin = 5000;

	private string _value_private_int = "aaa";
	private string value_p_int {
		get {
			return _value_private_int;
		}
		set {
			_value_private_int = value;
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Because this method is virtual, subclasses can replace the JSON encoding that save stores.
	/// </summary>
	public virtual string encode(){
		return JsonMapper.ToJson(this);
	}

	public void save(){
		GzSave.SaveDataOfJson ("test", encode ());
	}

	public static TestJson load(){
		string json = null;
		TestJson tj = null;

		tj = JsonMapper.ToObject<TestJson> (json);

		return tj;
	}

	public void getMessage(){
		Debug.LogError ("valueInt=" + gold_coin + " : " + value_p_int);
	}
}
