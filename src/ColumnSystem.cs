/*
 * Keeps one column's fixed set of position slots and answers questions about them: whether any
 * slot is free, which one, whether all are empty, and how much the placed animals produce per
 * second. The constructor fills GameConstant.MAX_POSITION slots, giving each its loop index as
 * both column ID and p_index. Parse builds a column from JSON or, on null or empty input, a fresh
 * default.
 */
using UnityEngine;
using LitJson;

public class ColumnSystem : ABS_SystemOfVectorOfLongT<ColumnPositionItem>, ABS_SystemItemDataOfLong {
	public int column_id;


	public ColumnSystem () {
		SystemName = "栏位";
		init ();
	}

	public void init(){
		// Clearing first keeps a repeated call from adding slots on top of existing ones.
		clear ();
		for (int i = 0; i < GameConstant.MAX_POSITION; i++){
			ColumnPositionItem item = new ColumnPositionItem ();
			item.setColumnID (i);
			item.p_index = i;
			putData (item);
		}

	}


	public ColumnPositionItem getColumnItemOfIndex(int index){
		return getItemOfIndex (index);
	}

	public ColumnPositionItem getColumnItemOfKey(int key){
		return getItemOfKey (key);
	}

	public long getKey(){
		return column_id;
	}

	public string getMessage(){
		return getBaseMessage ();
	}

	public override string getSystemName(){
		// Appending column_id gives each column its own name.
		return SystemName + column_id;
	}


	public bool hasEmptyPosition(){

		for (int i = 0; i < size (); i++) {
			if (!getColumnItemOfIndex (i).hasAnimal ())
				return true;
		}

		return false;

	}


	/// <summary>
	/// This scans in slot order and returns the first index without an animal. For example, if
	/// slots 0 and 1 are filled and 2 is free, it returns 2. It returns -1 when every slot is
	/// occupied.
	/// </summary>
	public int getEmptyPositionIndex(){
		for (int i = 0; i < size (); i++) {
			if (!getColumnItemOfIndex (i).hasAnimal ())
				return i;
		}

		return -1;
	}


	/// <summary>
	/// Empty slots are skipped, and each animal's output is added as a string through StringMath.
	/// The total is then divided by 3, so a column with no animals gives "0" divided by 3.
	/// </summary>
	public string getCurProduceOfSec(){
		string p_cur = "0";

		for (int i = 0; i < size (); i++) {
			AnimalDictItem animal = getColumnItemOfIndex (i).getAnimalItem ();
			if (animal == null)
				continue;
			p_cur = StringMath.Add (p_cur, animal.getOneProduce ());
		}

		p_cur = StringMath.Divide (p_cur, "3");

		return p_cur;
	}

	public string getCurProduceOfSecOfMinOne(){

		string ret = getCurProduceOfSec ();
		// Only the exact string "0" is replaced. Any other result passes through unchanged.
		if (ret == "0") {
			ret = "1";
		}

		return ret;
	}

	public static ColumnSystem Parse(string param) {
		ColumnSystem ret = null;
		if (param != null && param.Length > 0) {
			ret = JsonMapper.ToObject<ColumnSystem>(param);
		} else {
			ret = new ColumnSystem();
		}

		return ret;
	}


	public bool isEmpty(){
		for (int i = 0; i < size (); i++) {
			if (getColumnItemOfIndex(i).hasAnimal ())
				return false;
		}

		return true;
	}




}
