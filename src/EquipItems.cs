/*
 * On Start, makes sure the object has an InvEquipment, equips one generated item for each listed
 * ID that InvDatabase finds, with random quality and level, and then removes this component.
 */
#pragma warning disable 219
using UnityEngine;

/// <summary>
/// Helper script that equips items by their ID.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment ie = GetComponent<InvEquipment>();
			if (ie == null) ie = gameObject.AddComponent<InvEquipment>();

			int qualityCount = 12;

			// An ID that InvDatabase does not find is skipped without notice.
			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem item = InvDatabase.FindByID(id);

				if (item != null)
				{
					InvGameItem gi = new InvGameItem(id, item);
					// Random.Range with int arguments excludes the upper bound, so the quality is
					// 0 to 11.
					gi.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
					gi.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);
					ie.Equip(gi);
				}
			}
		}
		Destroy(this);
	}
}
