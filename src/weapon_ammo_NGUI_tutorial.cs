/*
 * Works like weapon_ammo_NGUI for the tutorial HUD: display decides which weapon instance writes
 * the shared ammo label, SelectWeapon fills the main icon and later sets player speeds, and
 * DeselectWeapon moves the icon into the next-gun slot. The differences are a fixed icon size in
 * the tutorial_BZO scene and speeds derived from the serialized weight_percent, which no method
 * here computes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class weapon_ammo_NGUI_tutorial : MonoBehaviour {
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
	
	public int gun_ID;
	public string this_name = "";
	
	public DemoFppCharaJS charactercontrol_mobile;
	public CharacterMotor charactercontrol_desktop;
	public float weight_percent;
	
	public virtual void Awake () {
		if (GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo")) label = ((UILabel)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo").GetComponent(typeof(UILabel)) as UILabel);
		if (GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon")) weaponiconSprite = ((UISprite)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon").GetComponent(typeof(UISprite)) as UISprite);
		weaponicon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon");
		gun_script = ((GunScript)gameObject.GetComponent(typeof(GunScript)) as GunScript);
		secondary_weapon_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd");
		if (GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd")) secondary_weapon_sprite = ((UISprite)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd").GetComponent(typeof(UISprite)) as UISprite);
		charactercontrol_mobile = ((DemoFppCharaJS)GameObject.Find("Player").GetComponent(typeof(DemoFppCharaJS)) as DemoFppCharaJS);
		charactercontrol_desktop = ((CharacterMotor)GameObject.Find("Player").GetComponent(typeof(CharacterMotor)) as CharacterMotor);
		
		this_name = name;
		// Parsing expects digits after the first three characters of the name, e.g. xyz05 gives 5,
		// while non-numeric text throws FormatException.
		gun_ID = int.Parse(this_name.Substring(3));
	}
	
	public virtual void Update () {
		if (display){
			if (Stuff.level_done_playing == false && Stuff.exit_mission == false && gun_ID < 27){
				// The count is replaced by UNLIMITED only when entry 74 of both item arrays holds
				// these exact strings.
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
			// In tutorial_BZO the icon size ignores itemDB: (160, 100) * 0.5 becomes a localScale
			// of (80, 50, 0) through the Vector2-to-Vector3 conversion.
			if (Application.loadedLevelName == "tutorial_BZO") weaponicon.transform.localScale = new Vector2(160, 100) * 0.5f;
			
			Vector3 angles = weaponicon.transform.localEulerAngles;
			if (gun_ID >= 27){ //quick fix for grenade/dynamite icons being rotated
				angles.z = -14;
			}
			else {
				angles.z = 0;
			}
			weaponicon.transform.localEulerAngles = angles;
			
			// Icon changes take effect at once and speeds only after 0.1 s; with weight_percent at
			// its default 0, every speed equals adjusted_player_speed.
			yield return new WaitForSeconds(0.1f);
			charactercontrol_mobile.walkSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
			charactercontrol_mobile.strafeSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
			
			charactercontrol_desktop.movement.maxForwardSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
			charactercontrol_desktop.movement.maxSidewaysSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
			charactercontrol_desktop.movement.maxBackwardsSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
	}
	
	public virtual void DeselectWeapon () {
			secondary_weapon_sprite.spriteName = this_name;
			// The next-gun icon uses a quarter of the itemDB size, half of what the main slot
			// uses, and clearing display hands the label to the selected instance.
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
