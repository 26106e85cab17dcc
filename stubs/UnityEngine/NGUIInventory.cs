// Stand-in for the NGUI inventory example classes (items, databases, equipment, item slot) that UIEquipmentSlot, EquipItems and EquipRandomItem call.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Item slots here swap only on a tap, with no dragging, sound, cursor or tooltip, and equipping
/// shows no item models, unlike the NGUI inventory example.
/// </summary>
public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Shoulders, Bracers, Boots, Trinket }

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvGameItem
{
	public enum Quality { Broken, Cursed, Damaged, Worn, Sturdy, Polished, Improved, Crafted, Superior, Enchanted, Epic, Legendary }

	public int baseItemID;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem bi) { baseItemID = id; baseItem = bi; }
}

public class InvDatabase : MonoBehaviour
{
	public static List<InvDatabase> list = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();

	void Awake() { list.Add(this); }
	void OnDestroy() { list.Remove(this); }

	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item.id == id) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (slot == InvBaseItem.Slot.None || (item != null && item.baseItem.slot != slot)) return item;
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		return prev;
	}

	public InvGameItem Equip(InvGameItem item) { return item == null ? null : Replace(item.baseItem.slot, item); }

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		InvGameItem item;
		mItems.TryGetValue(slot, out item);
		return item;
	}
}

public abstract class UIItemSlot : MonoBehaviour
{
	static InvGameItem mDraggedItem;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace(InvGameItem item);

	// a tap picks the slot's item up, the next tap on a slot puts it there and picks up what it replaced
	void OnClick()
	{
		if (mDraggedItem != null) mDraggedItem = Replace(mDraggedItem);
		else if (observedItem != null) mDraggedItem = Replace(null);
	}
}
