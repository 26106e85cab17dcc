using UnityEngine;

/// <summary>
/// Copies the target's local position every frame; rotation and scale are not copied.
/// </summary>
public class CopyPosition : MonoBehaviour {

	/// <summary>
	/// 要复制的目标位置
	/// </summary>
	public GameObject copyTargetPosition;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Local positions match only in world space when both objects share the same parent
		// transform.
		if (copyTargetPosition!=null) {
			this.transform.localPosition=copyTargetPosition.transform.localPosition;
		}
	}

	/// <summary>
	/// 设定目标
	/// </summary>
	/// <param name="go">Go.</param>
	public void setCopyTarget(GameObject go){
		copyTargetPosition=go;
	}
}
