using UnityEngine;

public class DragItem : MonoBehaviour {
	public const int DT_COLUMN = 0;
	public const int DT_SELL = 1;

	public long key;
	ViewColumnPosition vai;
	public int drag_type;

	// Use this for initialization
	void Start () {
		
		vai = GetComponent<ViewColumnPosition> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	public bool isLock(){
		return false;
	}

	public void setLock(){
		
	}

	public long getKey(){
		// Throws if called before Start has set vai.
		return vai.getKey ();
	}

	public bool canDrag(){

		// vai is only set in Start, so before Start runs nothing can be dragged.
		if (vai != null) {
			return vai.canDrag ();
		}

		return false;

	}

}
