/*
 * Drives the HUD for one weapon object. While its display flag is on, Update writes the ammo count
 * into the shared reload-button label. SelectWeapon takes over the main icon and, after 0.1 s,
 * slows the player by the weapon's weight; DeselectWeapon moves this weapon's icon to the next-gun
 * slot and clears display, so only the selected instance writes the label.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class weapon_ammo_NGUI : MonoBehaviour {
	public UILabel label;
	public UISprite weaponiconSprite;
	public GameObject weaponicon;
	public GunScript gun_script;
	public string current_weapon;
	public bool display = false;
	
	public GameObject secondary_weapon_icon;
	public UISprite secondary_weapon_sprite;
	public Vector2 secondary_weapon_vector;
	public Vector2 weaponicon_vector;

	public DemoFppCharaJS charactercontrol_mobile;
	public CharacterMotor charactercontrol_desktop;
	public float weight_percent;
	
	public int gun_ID;
	public string this_name = "";
	
	public virtual void Awake () {
		if (GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo")) 
			label = ((UILabel)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo").GetComponent(typeof(UILabel)) as UILabel);
		if (GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon")) 
			weaponiconSprite = ((UISprite)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon").GetComponent(typeof(UISprite)) as UISprite);
		weaponicon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon");
		gun_script = ((GunScript)gameObject.GetComponent(typeof(GunScript)) as GunScript);
		secondary_weapon_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd");
		if (GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd")) 
			secondary_weapon_sprite = ((UISprite)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd").GetComponent(typeof(UISprite)) as UISprite);
		charactercontrol_mobile = ((DemoFppCharaJS)GameObject.Find("Player").GetComponent(typeof(DemoFppCharaJS)) as DemoFppCharaJS);
		charactercontrol_desktop = ((CharacterMotor)GameObject.Find("Player").GetComponent(typeof(CharacterMotor)) as CharacterMotor);
		
		this_name = name;
		// The weapon number is the name after its first three characters, e.g. a name of abc12
		// gives 12; a name without digits there makes int.Parse throw.
		gun_ID = int.Parse(this_name.Substring(3));
	}
	
	public virtual void Update () {
		if (display){
			// IDs 27 and above, and any finished or exited mission, show a blank label instead of
			// a count.
			if (Stuff.level_done_playing == false && Stuff.exit_mission == false && gun_ID < 27){
				// UNLIMITED replaces the ammoLeft/clips count only when both entry 74 strings
				// equal these exact values.
				if (Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351"){
					label.text = "UNLIMITED";
				}
				else {
					label.text = ""+gun_script.ammoLeft+"/"+gun_script.clips;
				}
			}
			else {
				label.text = "";
			}
		}
	}
	
	public virtual IEnumerator SelectWeapon () {
			display = true;
			weaponiconSprite.spriteName = this_name;
			weaponicon.transform.localScale = itemDB.spriteSize[gun_ID] * 0.5f;
			
			Vector3 angles = weaponicon.transform.localEulerAngles;
			// IDs 27 and above get their icon tilted -14 degrees about z; all others are set
			// upright.
			if (gun_ID >= 27){
				angles.z = -14;
			}
			else {
				angles.z = 0;
			}
			weaponicon.transform.localEulerAngles = angles;
			
			// Speed becomes adjusted_player_speed * (1 - weight_percent), so a weight_percent of
			// 0.2 leaves 80% of adjusted_player_speed.
			weight_percent = itemDB.weight[gun_ID]/100;
			// Until the 0.1 s wait ends, the previous speeds stay in effect; after it, the mobile
			// and desktop controllers on Player both get the same limit.
			yield return new WaitForSeconds(0.1f);
			charactercontrol_mobile.walkSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
			charactercontrol_mobile.strafeSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
			
			charactercontrol_desktop.movement.maxForwardSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
			charactercontrol_desktop.movement.maxSidewaysSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
			charactercontrol_desktop.movement.maxBackwardsSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
	}
	
	public virtual void DeselectWeapon () {
			secondary_weapon_sprite.spriteName = this_name;
			secondary_weapon_icon.transform.localScale = itemDB.spriteSize[gun_ID] * 0.25f;
			display = false;
			
			Vector3 angles = secondary_weapon_icon.transform.localEulerAngles;
			if (gun_ID >= 27){ //quick fix for grenade/dynamite icons being rotated
				angles.z = -14;
			}
			else {
				angles.z = 0;
			}
			secondary_weapon_icon.transform.localEulerAngles = angles;
	}
}
