/*
 * Buys ammunition in-game from the reload button. OnClick takes the weapon number from the
 * selected weapon's object name and finds its GunScript under GunMotion by that same name.
 * ProcessAmmo then charges itemDB.ammo_cost against Stuff.mg_bin_array exactly as buy_ammo does
 * and adds an upgrade-scaled clip to the gun. It shows the cost beside a money icon and plays this
 * object's audio, and if the magazine is empty it holds the Reload input for a moment. Start must
 * run first, since it finds the labels, icon, reload input and PlayerWeapons by fixed paths.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class buy_ammo_ingame : MonoBehaviour {
	public PlayerWeapons playerweapons;
	public int memory;
	public int weapon_ID;
	public GunScript gun_script1;
	public UILabel ammo_label;
	public GameObject money_icon;
	public float upgrade_percentage_1;
	public UILabel ammo_count;
	public InputItem reload_button;

	public virtual void Start (){
		playerweapons = (PlayerWeapons) GameObject.Find("Player/Weapon Camera").GetComponent(typeof(PlayerWeapons));
		ammo_label = (UILabel) GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_buyammo").GetComponent(typeof(UILabel));
		ammo_count = (UILabel) GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo").GetComponent(typeof(UILabel));
		money_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/sprite_money");
		money_icon.SetActiveRecursively(false);
		reload_button = (InputItem) GameObject.Find("Manager/InputManager/Reload").GetComponent(typeof(InputItem));
	}

	public virtual void OnClick (){
		// Clicks are ignored while paused, which includes the 0.2 s after unpausing, and after
		// unlimited ammo has been used.
		if (!Stuff.paused && !Stuff.unlimited_ammo_used){
			// "gun5" gives 5. The same name is then used as a child path, so the weapon's object
			// name must match its GunMotion child.
			weapon_ID = int.Parse(playerweapons.weapons[playerweapons.selectedWeapon].name.Substring(3));
			if (weapon_ID < 27){
				// Numbers of 27 and above never reach ProcessAmmo, which keeps them within the
				// itemDB lookups.
				gun_script1 = (GunScript) GameObject.Find("Player/Weapon Camera/GunMotion/" + playerweapons.weapons[playerweapons.selectedWeapon].name).GetComponent(typeof(GunScript));
				StartCoroutine(ProcessAmmo());
			}
		}
	}

	public virtual IEnumerator  ProcessAmmo (){
		if (itemDB.ammo_cost[weapon_ID] <= Stuff.mg_bin_array[4]/9-1283){
			if (itemDB.ammo_cost[weapon_ID] > 0 || weapon_ID == 1){
				// As in buy_ammo, entry 4 is saved before being overwritten, because entry 5 is
				// computed from its old value.
				memory = Stuff.mg_bin_array[4];
				Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5]-15987)/7 - itemDB.ammo_cost[weapon_ID];
				Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5]-15987)/7 - itemDB.ammo_cost[weapon_ID] + 1283) * 9;
				Stuff.mg_bin_array[5] = (memory/9 - 1283-itemDB.ammo_cost[weapon_ID]) * 7 + 15987;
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
				// When Stuff.no_reload equals that string, the clip goes straight into ammoLeft.
				// Otherwise it is added to clips, so clipsize 20 at "s1" adds 22.
				if (Stuff.no_reload == "52659012347") gun_script1.ammoLeft = (int) (gun_script1.ammoLeft + itemDB.clipsize[weapon_ID] * upgrade_percentage_1);
				else gun_script1.clips = (int) (gun_script1.clips + itemDB.clipsize[weapon_ID] * upgrade_percentage_1);
				money_icon.SetActiveRecursively(true);
				ammo_label.text = "-"+itemDB.ammo_cost[weapon_ID];
				audio.Play();
				// Holding down and got on the Reload input only when the magazine is empty lets
				// the bought ammo be loaded at once.
				if (gun_script1.ammoLeft == 0) {
					reload_button.down = true;
					reload_button.got = true;
				}
				// This is scaled time, so if the game is paused during the wait (time scale
				// 0.0001), 0.5 s takes about 5000 real seconds, and the press and label stay until
				// then.
				yield return new WaitForSeconds (0.5f);
				reload_button.down = false;
				reload_button.got = false;
				// With Stuff.auto_buyammo set, the cost label stays for another 0.5 s.
				if (Stuff.auto_buyammo){
					yield return new WaitForSeconds (0.5f);
				}
				ammo_label.text = string.Empty;
				money_icon.SetActiveRecursively(false);
			}
		}
	}
}
