/*
 * Tutorial form of the in-game ammo purchase. Every click sets Stuff.Tutorial_boughtammo. When not
 * paused and unlimited ammo is unused, the selected weapon's name maps to 1 or 2, and for those
 * ProcessAmmo adds 7 clips at no cost, with the same label, sound and reload press as the paid
 * version.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class buy_ammo_ingame_Tutorial : MonoBehaviour {
	public PlayerWeapons playerweapons;
	public int memory;
	public int weapon_ID;
	public GunScript gun_script1;
	public UILabel ammo_label;
	public GameObject money_icon;
	public InputItem reload_button;

	public virtual void Start (){
		playerweapons = (PlayerWeapons) GameObject.Find("Player/Weapon Camera").GetComponent(typeof(PlayerWeapons));
		ammo_label = (UILabel) GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_buyammo").GetComponent(typeof(UILabel));
		money_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/sprite_money");
		money_icon.SetActiveRecursively(false);
		reload_button = (InputItem) GameObject.Find("Manager/InputManager/Reload").GetComponent(typeof(InputItem));
	}

	public virtual void OnClick (){
		// The flag is set on every click, even when the checks in FindWeaponID stop the purchase.
		Stuff.Tutorial_boughtammo = true;
		FindWeaponID();
	}

	public virtual void Update (){
	}

	public virtual void FindWeaponID (){
		if (!Stuff.paused && !Stuff.unlimited_ammo_used){
			string gun_name = playerweapons.weapons[playerweapons.selectedWeapon].name;
			// Any name other than these four gives 0, which skips the purchase.
			if (gun_name == "SG_A_67465" || gun_name == "gun1"){
				weapon_ID = 1;
			} else if (gun_name == "SG_B_45387" || gun_name == "gun2"){
				weapon_ID = 2;
			} else {
				weapon_ID = 0;
			}
			if (weapon_ID > 0){
				StartCoroutine(ProcessAmmo());
			}
		}
	}

	public virtual IEnumerator  ProcessAmmo (){
		// gun_script1 is assigned nowhere in this class, so it must be set in the Inspector, and
		// weapon_ID does not choose which gun is refilled.
		gun_script1.clips = gun_script1.clips + 7;
		money_icon.SetActiveRecursively(true);
		// Shows "-0", since the tutorial ammo is free.
		ammo_label.text = "-"+0;
		audio.Play();
		if (gun_script1.ammoLeft == 0) {
			reload_button.down = true;
			reload_button.got = true;
		}
		yield return new WaitForSeconds (0.5f);
		reload_button.down = false;
		reload_button.got = false;
		// Unlike the paid version, this second half-second wait always runs.
		yield return new WaitForSeconds (0.5f);
		ammo_label.text = string.Empty;
		money_icon.SetActiveRecursively(false);
	}
}
