using UnityEngine;

/// <summary>
/// Writes the player's state held in Stuff to PlayerPrefs, as stored (the balances with their
/// encoded copies): XP, level, items, counts, equipped gear and ammo.
/// </summary>
public class MasterSave
{
	public static void Save()
	{
		PlayerPrefs.SetString("mg_player_array", string.Join(",", Stuff.mg_player_array));
		PlayerPrefs.SetString("mg_bin_array", string.Join(",", Stuff.mg_bin_array));
		PlayerPrefs.SetString("equip", string.Join(",", Stuff.equip));
		PlayerPrefs.SetString("items_list", string.Join(",", Stuff.items_list));
		PlayerPrefs.SetString("items_check", string.Join(",", Stuff.items_check));
		PlayerPrefs.SetString("locked_slots", string.Join(",", Stuff.locked_slots));
		PlayerPrefs.SetString("tech_inv", string.Join(",", Stuff.tech_inv));
		PlayerPrefs.SetString("tech_inv_check", string.Join(",", Stuff.tech_inv_check));
		PlayerPrefs.SetString("tech_slot_equipped", string.Join(",", Stuff.tech_slot_equipped));
		PlayerPrefs.SetString("weapons_equipped", string.Join(",", Stuff.weapons_equipped));
		PlayerPrefs.SetString("weapon_ammo", string.Join(",", Stuff.weapon_ammo));
		PlayerPrefs.SetString("armor_equipped", Stuff.armor_equipped);
		PlayerPrefs.SetString("helmet_equipped", Stuff.helmet_equipped);
		PlayerPrefs.SetString("shoes_equipped", Stuff.shoes_equipped);
		PlayerPrefs.SetInt("player_level", Stuff.player_level);
		PlayerPrefs.Save();
	}
}
