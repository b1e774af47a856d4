/*
 * Buys the item whose grid entry is this button's grandparent, through the loadout panel script
 * found in Start.
 */
using UnityEngine;

[System.Serializable]
public class equipmenu_buy_equips : MonoBehaviour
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
	/// The grandparent's name is a three-letter prefix followed by a number: equ adds 74 and pow
	/// adds 84, so equ3 gives item 77 and pow2 gives 86. Names shorter than three characters, or
	/// with a non-numeric rest, throw. Any other prefix only sets the store category.
	/// </summary>
	public virtual void  OnClick()
	{
		Stuff.store_category = "equipment";
		string name_prefix = main_object.name.Substring(0, 3);

		switch (name_prefix)
		{
			case "equ":
				item_ID = System.Int32.Parse(main_object.name.Substring(3)) + 74;
				Stuff.selected_item = main_object.name;
				loadout_script.BuyItem(item_ID);
				// star_position is looked up by the same name in the matching grid, after the
				// purchase call.
				loadout_script.star_position = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/" + main_object.name).transform;
				break;

			case "pow":
				item_ID = System.Int32.Parse(main_object.name.Substring(3)) + 84;
				Stuff.selected_item = main_object.name;
				loadout_script.BuyItem(item_ID);
				loadout_script.star_position = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/" + main_object.name).transform;
				break;
		}
	}

	public virtual void  Main()
	{
	}
}
