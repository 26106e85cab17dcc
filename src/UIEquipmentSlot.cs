using UnityEngine;

/// <summary>
/// This script allows you to drag and drop items in and out of the specified inventory slot.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// With no equipment assigned, the slot shows as empty.
	/// </summary>
	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// With no equipment assigned, the item is returned as-is, so nothing is swapped.
	/// </summary>
	protected override InvGameItem Replace (InvGameItem item) { return (equipment != null) ? equipment.Replace(slot, item) : item; }
}
