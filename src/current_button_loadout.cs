/*
 * Clears the shared inventory selection (button clicked, item selected, slot and equip_purchase),
 * marks the loadout unchecked with Panel_buttons as its back target, and deactivates all three
 * store groups together with their children.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_loadout : MonoBehaviour
{
    public loadout_switch_inventory_ZO loadout_script;

	public GameObject store_armor;
    public GameObject store_equipment;
    public GameObject store_guns;
								
	
	public void OnClick()
	{
            Stuff.inventory_button_clicked = false;
            Stuff.inventory_item_selected = false;
            Stuff.inventory_slot = "no_inventory";
            Stuff.equip_purchase = false;
			loadout_script.loadout_checked = false;
            loadout_script.store_back_button = "Panel_buttons";
            loadout_script.back_button_set = false;

            store_armor.SetActiveRecursively(false);
            store_equipment.SetActiveRecursively(false);
            store_guns.SetActiveRecursively(false);
    }
}
