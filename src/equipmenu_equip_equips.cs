/*
 * Marks an inventory item as selected when its button is clicked; the item is the button's
 * grandparent, found in Start.
 */
using UnityEngine;

[System.Serializable]
public class equipmenu_equip_equips : MonoBehaviour
{
	public loadout_switch_inventory_ZO loadout_script;
	public GameObject parent_object;
	public GameObject main_object;
	public int item_ID;

	public virtual void  Start()
	{
		loadout_script = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout").GetComponent(typeof(loadout_switch_inventory_ZO)) as loadout_switch_inventory_ZO;
		parent_object = transform.parent.gameObject;
		main_object = parent_object.transform.parent.gameObject;
	}

	/// <summary>
	/// Records the grandparent's name in Stuff and raises the selected flag; nothing else happens
	/// here.
	/// </summary>
	public virtual void  OnClick()
	{
		Stuff.inventory_item = main_object.name;
		Stuff.inventory_item_selected = true;
	}

	public virtual void  Main()
	{
	}
}
