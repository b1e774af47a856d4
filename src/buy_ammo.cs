/*
 * Buys ammunition for the weapon selected in the store. The cost is itemDB.ammo_cost, checked and
 * charged against Stuff.mg_bin_array entries 4 and 5, and a clip scaled by the weapon's items_list
 * upgrade is then added to Stuff.weapon_ammo.
 */
using UnityEngine;

[System.Serializable]
public class buy_ammo : MonoBehaviour {
	public int memory;
	public int weapon_ID;
	public float upgrade_percentage_1;

	public virtual void OnClick (){
		// The weapon number is whatever follows the first three characters: "gun12" gives 12. A
		// name of three characters or fewer makes Substring or int.Parse throw.
		weapon_ID = int.Parse(Stuff.selected_item.Substring(3));
		if (weapon_ID < 27){
			if (itemDB.ammo_cost[weapon_ID] <= Stuff.mg_bin_array[4]/9-1283){
				// Entries with a cost of zero or less are skipped, except weapon 1.
				if (itemDB.ammo_cost[weapon_ID] > 0 || weapon_ID == 1){
					// The old entry 4 is saved because the next line overwrites it, and entry 5
					// must be computed from its previous value.
					memory = Stuff.mg_bin_array[4];
					Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5]-15987)/7 - itemDB.ammo_cost[weapon_ID];
					Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5]-15987)/7 - itemDB.ammo_cost[weapon_ID] + 1283) * 9;
					Stuff.mg_bin_array[5] = (memory/9 - 1283-itemDB.ammo_cost[weapon_ID]) * 7 + 15987;
					MarkasBought();
				}
			}
		}
	}

	public virtual void MarkasBought (){
		string check_me = Stuff.items_list[weapon_ID];
		if (check_me == "s0"){
			upgrade_percentage_1 = 1f;
		}else if (check_me == "s1"){
			upgrade_percentage_1 = 1.1f;
		}else if (check_me == "s2"){
			upgrade_percentage_1 = 1.2f;
		}else if (check_me == "s3"){
			upgrade_percentage_1 = 1.3f;
		}else if (check_me == "s4"){
			upgrade_percentage_1 = 1.4f;
		}else if (check_me == "5mi"){
			upgrade_percentage_1 = 1.5f;
		}
		// If items_list holds none of the strings above, upgrade_percentage_1 keeps its previous
		// value. For example, clipsize 30 at "s2" adds (int)(30 × 1.2) = 36.
		Stuff.weapon_ammo[weapon_ID] = (int) (Stuff.weapon_ammo[weapon_ID] + itemDB.clipsize[weapon_ID] * upgrade_percentage_1);
	}
}
