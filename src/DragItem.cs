using UnityEngine;

public class DragItem : MonoBehaviour {
	public const int DT_COLUMN = 0;
	public const int DT_SELL = 1;

	public long key;
	ViewColumnPosition columnPosition;
	public int drag_type;

	// Use this for initialization
	void Start () {
		
		columnPosition = GetComponent<ViewColumnPosition> ();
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
		// Throws if called before Start has set columnPosition.
		return columnPosition.getKey ();
	}

	public bool canDrag(){

		// columnPosition is only set in Start, so before Start runs nothing can be dragged.
		if (columnPosition != null) {
			return columnPosition.canDrag ();
		}

		return false;

	}

}
