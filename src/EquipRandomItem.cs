/*
 * On click, builds an item from a random entry in the first InvDatabase list, gives it a random
 * quality and level, and equips it.
 */
#pragma warning disable 219
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Convenience script that equips a random item on click.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		// Nothing happens if no equipment is assigned or if the list is empty.
		if (equipment == null) return;

		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		int qualityCount = 12;
		int i = Random.Range(0, items.Count);
		InvBaseItem item = items[i];
		InvGameItem ig = new InvGameItem(i, item);
		// Random.Range excludes the upper bound, so the quality is 0 to 11.
		ig.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
		ig.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);
		equipment.Equip(ig);
	}
}
