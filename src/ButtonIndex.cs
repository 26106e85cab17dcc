using UnityEngine;

public class ButtonIndex : MonoBehaviour
{
	//ShowMsg-Button-ButtonIndex

	//索引
	public int key = 0;
	//按钮类型
	public int index = 0;
	/// <summary>
	/// 事件监听
	/// </summary>
	public ButtonInterface buttonEvent;

	public GameObject btnObject;

	//是否初始化按钮点击事件
	public bool initEvent = true;

	// Use this for initialization
	void Start ()
	{
		// When initEvent is false, no click listener is attached and buttonEvent is only reached
		// through a direct call to btnClick.
		if (initEvent) {
			if (btnObject == null) {
				btnObject = this.gameObject;
			}
			// Assigning onClick replaces any click handler already on btnObject rather than adding
			// to it.
			UIEventListener.Get (btnObject).onClick = btnClick;
		}
	}

	//按钮点击
	public void btnClick (GameObject go)
	{
		if (buttonEvent != null) {
			// The clicked object passed on is always this component's own gameObject, even when
			// btnObject points elsewhere.
			buttonEvent.buttonClick (this.gameObject, key, index);
		}
	}

	// Update is called once per frame
	void Update ()
	{
	}


}

/// <summary>
/// 按钮事件接口
/// </summary>
public interface ButtonInterface
{
	//通用的按钮处理点击事件(go,key,index)
	void buttonClick (GameObject go, int key, int index);
}
