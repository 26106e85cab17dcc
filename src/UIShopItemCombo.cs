/*
 * Holds one row of shop slots and passes each row-level call to its slots in list order; the shop
 * screen fills rows by slot index and locks the first empty slot of its last row.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIShopItemCombo : MonoBehaviour {

	public List<UIShopItem> oneLineShopItemList = new List<UIShopItem>(); 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// A row counts as full only when every slot holds an item, so an empty slot list also counts
	/// as full.
	/// </summary>
	public bool isFull() {
		int canUse = 0;
		for (int i = 0; i < oneLineShopItemList.Count; i++) {
			if(oneLineShopItemList[i].hasAnimalVarItem()) {
				canUse ++;
			}
		}
		return oneLineShopItemList.Count == canUse;
	}
	/// <summary>
	/// Only the first slot without an item is locked; if no slot is empty, it logs an error and
	/// changes nothing.
	/// </summary>
	public void setFirstEmptyLock() {
		for (int i = 0; i < oneLineShopItemList.Count; i++) {
			if(!oneLineShopItemList[i].hasAnimalVarItem()) {
				oneLineShopItemList[i].setLockOfOutMaxLogic(); 
				return;
			}
		}
		Debug.LogError("错误的逻辑，没有空的位置");
	}
	public void refreshAll() {
		for (int i = 0; i < oneLineShopItemList.Count; i++) {
			oneLineShopItemList[i].refresh();
		}
	}
	public void refreshPrice() {
		for (int i = 0; i < oneLineShopItemList.Count; i++) {
			oneLineShopItemList[i].refreshPrice();
		}
	}
	public void hideAllSub() {
		for (int i = 0; i < oneLineShopItemList.Count; i++) {
			oneLineShopItemList[i].hide();
		}
	}	
	public void setAnimalVarItemOfIndex(int index,AnimalVarItem avi) {
		oneLineShopItemList[index].setAnimalVarItem(avi);
	}
}
