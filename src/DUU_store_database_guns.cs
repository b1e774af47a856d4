using UnityEngine;

/// <summary>
/// The guns store's price holder on "Centered Item Highlight/slider_ray_shoot": each frame it
/// shoots a ray through the highlight, and when the list entry it hits changes, or another screen
/// has chosen another item, that entry (its store_item_name, such as "gun3" or "arm1") becomes the
/// selected item; bin and aws hold that item's encoded price pair from itemDB.
/// </summary>
[System.Serializable]
public class DUU_store_database_guns : MonoBehaviour
{
	public int bin;
	public int aws;
	public float ray_length = 100;
	public store_item_name centred;

	public virtual void Update()
	{
		RaycastHit hit;
		if (!Physics.Raycast(transform.position, transform.forward, out hit, ray_length)) return;
		store_item_name entry = hit.collider.GetComponent(typeof(store_item_name)) as store_item_name;
		if (entry == null || entry == centred && entry.item_name == Stuff.selected_item) return;
		centred = entry;
		int item_ID = ItemID(entry.item_name);
		bin = itemDB.bin[item_ID];
		aws = itemDB.aws[item_ID];
		Stuff.selected_item = entry.item_name;
		Stuff.buy_text = Language.Get("STORE_BUY") + "  " + itemDB.name[item_ID];
	}

	/// <summary>The itemDB ID of an item name: armour, helmets and shoes count from 36, 49 and 62.</summary>
	public static int ItemID(string item_name)
	{
		int number = int.Parse(item_name.Substring(3));
		switch (item_name.Substring(0, 3))
		{
			case "arm": return number + 35;
			case "hel": return number + 48;
			case "sho": return number + 61;
		}
		return number;
	}
}
