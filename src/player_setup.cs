/*
 * Sets up the player's combat loadout when a mission starts and keeps it consistent while it runs.
 * Awake caches player components, UI objects and the weapon models under the weapon camera. Start
 * then applies health, weapons, armor pieces and tech in that order, and a short-delayed coroutine
 * applies the collected percentage bonuses to both weapon scripts and to movement speed.
 * ArmorSetup and TechLoadout must add to the shared bonus fields before AdjustStats reads them.
 * Update freezes movement at zero health and restores it afterwards, rebuilds the loadout if the
 * first weapon slot is lost, and saves ammo and rewrites tech slots once the level is done.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

[System.Serializable]
public class player_setup : MonoBehaviour {
	public PlayerWeapons playerweapons;
	public PlayerHealth player_health;
	public melee_hitboxes hitbox;
	public GameObject gathercam;
	/// <summary>
	/// Indexed by weapon ID: Awake fills each slot from the model named "gunN" at index N and never
	/// assigns index 0, so an ID of 0 selects no model. WeaponLoadout treats IDs from 27 up as
	/// melee weapons.
	/// </summary>
	public GameObject[] gunweapon = new GameObject[34];
	/// <summary>
	/// Model index actually used for each slot; it equals weapons_ID_1/2 when the integrity check
	/// passes and 0 otherwise.
	/// </summary>
	public int GW_id_1;
	public int GW_id_2;
	public GunScript gun_script1;
	public GunScript gun_script2;
	public bool loadout_stats_saved;
	/// <summary>
	/// Rarity multipliers set by WeaponLoadout, from 1 to 1.5 in steps of 0.1.
	/// </summary>
	public float upgrade_percentage_1;
	public float upgrade_percentage_2;
	/// <summary>
	/// Fractional bonuses, where 0.25 means +25%, summed from armor pieces and tech slots and read
	/// later by AdjustStats and AdjustSpeed.
	/// </summary>
	public float damageboost_percent;
	public float firerateboost_percent;
	public float moneyboost_percent;
	public float xp_boost_percent;
	public float reload_percent;
	public float accuracy_percent;
	public float speed_percent;
	public DemoFppCharaJS charactercontrol_mobile;
	public CharacterMotor charactercontrol_desktop;

	public int boost_ID;
	public GameObject secondary_weapon_button;
	public GameObject secondary_weapon_icon;
	public UISprite secondary_weapon_sprite;
	public bool icon_checked;
	public Vector2 secondary_weapon_vector;
	public AudioClip blanksound;
	public bool weapons_ready;
	public string sku_gun_0;
	public string sku_gun_1;
	public int weapons_ID_1;
	public int weapons_ID_2;
	public int health_factor;
	public bool is_single_weapon;

	public int armor_number;
	public int helmet_number;
	public int shoe_number;

	public virtual void Awake () {
		// Initial variable/objects setup
		weapons_ready = false;
		// GameObject.Find returns null when a path does not match the scene hierarchy, so these
		// paths must track any renamed or moved objects.
		playerweapons = GameObject.Find("Player/Weapon Camera").GetComponent(typeof(PlayerWeapons)) as PlayerWeapons;
		player_health = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;
		hitbox = GameObject.Find("Player").GetComponent(typeof(melee_hitboxes)) as melee_hitboxes;
		// Stuff is static and keeps values between missions, so this flag is cleared here.
		// TechLoadout or AdjustStats may set it again, and SaveLoadout then skips writing ammo
		// back.
		Stuff.unlimited_ammo_used = false;

		secondary_weapon_button = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun");
		// The second-weapon icon child is optional; when it is absent, secondary_weapon_icon and
		// secondary_weapon_sprite keep their previous values.
		if (GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd")) {
			secondary_weapon_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd");
			secondary_weapon_sprite = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd").GetComponent(typeof(UISprite)) as UISprite;
		}

		// Camera/Weapon setup
		charactercontrol_mobile = GameObject.Find("Player").GetComponent(typeof(DemoFppCharaJS)) as DemoFppCharaJS;
		charactercontrol_desktop = GameObject.Find("Player").GetComponent(typeof(CharacterMotor)) as CharacterMotor;
		// Each model goes to the index matching its name's number, so later code can use a weapon
		// ID directly as the array index.
		gunweapon[1] = GameObject.Find("Player/Weapon Camera/GunMotion/gun1");
		gunweapon[2] = GameObject.Find("Player/Weapon Camera/GunMotion/gun2");
		gunweapon[3] = GameObject.Find("Player/Weapon Camera/GunMotion/gun3");
		gunweapon[4] = GameObject.Find("Player/Weapon Camera/GunMotion/gun4");
		gunweapon[5] = GameObject.Find("Player/Weapon Camera/GunMotion/gun5");
		gunweapon[6] = GameObject.Find("Player/Weapon Camera/GunMotion/gun6");
		gunweapon[7] = GameObject.Find("Player/Weapon Camera/GunMotion/gun7");
		gunweapon[8] = GameObject.Find("Player/Weapon Camera/GunMotion/gun8");
		gunweapon[9] = GameObject.Find("Player/Weapon Camera/GunMotion/gun9");
		gunweapon[10] = GameObject.Find("Player/Weapon Camera/GunMotion/gun10");
		gunweapon[11] = GameObject.Find("Player/Weapon Camera/GunMotion/gun11");
		gunweapon[12] = GameObject.Find("Player/Weapon Camera/GunMotion/gun12");
		gunweapon[13] = GameObject.Find("Player/Weapon Camera/GunMotion/gun13");
		gunweapon[14] = GameObject.Find("Player/Weapon Camera/GunMotion/gun14");
		gunweapon[15] = GameObject.Find("Player/Weapon Camera/GunMotion/gun15");
		gunweapon[16] = GameObject.Find("Player/Weapon Camera/GunMotion/gun16");
		gunweapon[17] = GameObject.Find("Player/Weapon Camera/GunMotion/gun17");
		gunweapon[18] = GameObject.Find("Player/Weapon Camera/GunMotion/gun18");
		gunweapon[19] = GameObject.Find("Player/Weapon Camera/GunMotion/gun19");
		gunweapon[20] = GameObject.Find("Player/Weapon Camera/GunMotion/gun20");
		gunweapon[21] = GameObject.Find("Player/Weapon Camera/GunMotion/gun21");
		gunweapon[22] = GameObject.Find("Player/Weapon Camera/GunMotion/gun22");
		gunweapon[23] = GameObject.Find("Player/Weapon Camera/GunMotion/gun23");
		gunweapon[24] = GameObject.Find("Player/Weapon Camera/GunMotion/gun24");
		gunweapon[25] = GameObject.Find("Player/Weapon Camera/GunMotion/gun25");
		gunweapon[27] = GameObject.Find("Player/Weapon Camera/GunMotion/gun27");
		gunweapon[28] = GameObject.Find("Player/Weapon Camera/GunMotion/gun28");
		gunweapon[29] = GameObject.Find("Player/Weapon Camera/GunMotion/gun29");
		gunweapon[30] = GameObject.Find("Player/Weapon Camera/GunMotion/gun30");
		gunweapon[31] = GameObject.Find("Player/Weapon Camera/GunMotion/gun31");
		gunweapon[32] = GameObject.Find("Player/Weapon Camera/GunMotion/gun32");
		gunweapon[33] = GameObject.Find("Player/Weapon Camera/GunMotion/gun33");

		// The gather camera stays on only for GATHER and RESCUE missions; in those missions
		// gathercam is never assigned here.
		if (Stuff.mission_type != "GATHER" && Stuff.mission_type != "RESCUE") {
			gathercam = GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam");
			gathercam.SetActive(false);
		}
	}
	
	/// <summary>
	/// Order matters: health is reset to max first, armor and tech then raise maxHealth and refill
	/// it, and WeaponLoadout must run before TechLoadout because TechLoadout writes clips on
	/// gun_script1 and gun_script2.
	/// </summary>
	public virtual void Start () {
		PlayerHealthLevel(); 	// Variable setup on player health
		WeaponLoadout(); 		// Prepares weapons to be used during the mission
		ArmorLoadout();			// Setups up the armor
		HelmetLoadout();
		ShoesLoadout();
		TechLoadout();			// Prepares Tech to be used during the mission
		StartCoroutine(AdjustStats()); 	// Adjusts some stats to correct speed, damage, etc.
		// Cleared so that SaveLoadout runs exactly once when the level finishes.
		loadout_stats_saved = false;
	}

	public virtual void Update () {
		// The walkSpeed check limits the zeroing to the first frame after death instead of
		// repeating it every frame.
		if (player_health.health <= 0 && charactercontrol_mobile.walkSpeed != 0) {
			charactercontrol_mobile.walkSpeed = 0;
			charactercontrol_mobile.strafeSpeed = 0;
			charactercontrol_mobile.horzAimSpeed = 0;
			charactercontrol_mobile.vertAimSpeed = 0;
			charactercontrol_desktop.movement.maxForwardSpeed = 0;
			charactercontrol_desktop.movement.maxSidewaysSpeed = 0;
			charactercontrol_desktop.movement.maxBackwardsSpeed = 0;
			Stuff.adjusted_player_speed = 0;
		}
		// While alive, a walkSpeed below 1 means the speeds were zeroed (or not yet set), so
		// AdjustSpeed restores them from speed_percent.
		if (player_health.health > 0 && charactercontrol_mobile.walkSpeed < 1) {
			AdjustSpeed();
		}

		// When weapons get corrupted, revert to starting weapons
		if ((playerweapons.weapons[0] as UnityEngine.Object) == null) {
			WeaponLoadout();
			StartCoroutine(AdjustStats());
		}

		// Runs once per level: the flag blocks any repeat after the first save.
		if (Stuff.level_done_playing && !loadout_stats_saved) {
			loadout_stats_saved = true;
			SaveLoadout();
		}

		// While the sprite still shows "ammo_icon", the second icon has not been set.
		// Secondaryweapon_Icon renames the sprite, which stops this branch from running again.
		if (weapons_ID_1 > 0 && weapons_ID_2 > 0 && secondary_weapon_sprite.spriteName == "ammo_icon") {
			Secondaryweapon_Icon();
		}

		if (weapons_ready) {
			// When both item entries match these fixed strings, each gun is topped up by 800
			// rounds on any frame where it holds fewer than 200.
			if (Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351") {
				if (gun_script1.ammoLeft < 200) { gun_script1.ammoLeft = gun_script1.ammoLeft + 800; }
				if (gun_script2.ammoLeft < 200) { gun_script2.ammoLeft = gun_script2.ammoLeft + 800; }
			}
			// Forced off every frame while the weapons are ready, which overrides any value set on
			// the GunScript components.
			gun_script1.shellEjection = false;
			gun_script2.shellEjection = false;
		}
	}

	public virtual void PlayerHealthLevel () {
		player_health.health = player_health.maxHealth;	// Resets health back to max to cover EQUIP cheaters
	}

	/// <summary>
	/// Reads the two equipped slot strings of the form "gunN", validates each ID, hides unused
	/// models, assigns models and GunScripts to PlayerWeapons, and writes base stats from itemDB
	/// scaled by rarity.
	/// </summary>
	public virtual void WeaponLoadout () { // Integrity Checks for Weapons
		// Each equipped entry must be at least three characters long for Substring(0,3).
		if (Stuff.weapons_equipped[0].Substring(0,3) == "gun") {
			weapons_ID_1 = UnityBuiltins.parseInt(Stuff.weapons_equipped[0].Substring(3));
			// Passes only when the items_check entry for that ID, after its first three
			// characters, parses to ID × 87; for example, ID 5 needs 435. On failure both the ID
			// and the model index drop to 0.
			if (UnityBuiltins.parseInt(Stuff.items_check[weapons_ID_1].Substring(3)) == (weapons_ID_1 * 87)) {   // Checks Integrity
				GW_id_1 = weapons_ID_1;
			}  else {
				weapons_ID_1 = 0;
				GW_id_1 = 0;
			}
		} else {
			weapons_ID_1 = 0;
			GW_id_1 = 0;
		}
		if (Stuff.weapons_equipped[1].Substring(0,3) == "gun") {
			weapons_ID_2 = UnityBuiltins.parseInt(Stuff.weapons_equipped[1].Substring(3));
			if (UnityBuiltins.parseInt(Stuff.items_check[weapons_ID_2].Substring(3)) == (weapons_ID_2 * 87)) {   // Checks Integrity
				GW_id_2 = weapons_ID_2;
			} else {
				weapons_ID_2 = 0;
				GW_id_2 = 0;
			}
		} else {
			weapons_ID_2 = 0;
			GW_id_2 = 0;
		}
		
		// Every model except the one or two selected is deactivated; when both IDs are 0, all of
		// them are.
		for (int weap = 0; weap < gunweapon.Length; weap++) {    // Remove Weapon Models not in loadout
			if (weap != GW_id_1 && weap != GW_id_2) {
				if (gunweapon[weap]) { gunweapon[weap].SetActive(false); }
			}
		}

		// With one slot empty, the swap button moves to (300,200) and the remaining ID is
		// recorded. If both are empty, weaponID_used_single keeps its earlier value.
		if (weapons_ID_1 == 0 || weapons_ID_2 == 0) {
			secondary_weapon_button.transform.localPosition = new Vector2(300,200);
			is_single_weapon = true;
			Stuff.only_used_oneweapon = true;
			if(weapons_ID_1 != 0) {
				Stuff.weaponID_used_single = weapons_ID_1;
			} else if (weapons_ID_2 != 0) {
				Stuff.weaponID_used_single = weapons_ID_2;
			}
		} else {
			is_single_weapon = false;
			Stuff.only_used_oneweapon = false;
			Stuff.weaponID_used_single = weapons_ID_1;
			Stuff.weaponID_used_double = weapons_ID_2;
		}

		// With a single weapon, both PlayerWeapons slots hold the same model and gun_script1 and
		// gun_script2 are the same component. This is why AdjustStats touches gun_script2 only
		// when is_single_weapon is false. When both IDs are 0, none of these branches runs.
		if (weapons_ID_1 == 0 && weapons_ID_2 > 0) {
			playerweapons.weapons[0] = gunweapon[GW_id_2];
			gun_script1 = gunweapon[GW_id_2].GetComponent(typeof(GunScript)) as GunScript;
			playerweapons.weapons[1] = gunweapon[GW_id_2];
			gun_script2 = gunweapon[GW_id_2].GetComponent(typeof(GunScript)) as GunScript;
			playerweapons.gun_script1 = gun_script1;
			playerweapons.gun_script2 = gun_script2;
		} else if (weapons_ID_2 == 0 && weapons_ID_1 > 0) {
			playerweapons.weapons[0] = gunweapon[GW_id_1];
			gun_script1 = gunweapon[GW_id_1].GetComponent(typeof(GunScript)) as GunScript;
			playerweapons.weapons[1] = gunweapon[GW_id_1];
			gun_script2 = gunweapon[GW_id_1].GetComponent(typeof(GunScript)) as GunScript;
			playerweapons.gun_script1 = gun_script1;
			playerweapons.gun_script2 = gun_script2;
		} else if (weapons_ID_1 > 0 && weapons_ID_2 > 0) {
			playerweapons.weapons[0] = gunweapon[GW_id_1];
			gun_script1 = gunweapon[GW_id_1].GetComponent(typeof(GunScript)) as GunScript;
			playerweapons.gun_script1 = gun_script1;
			playerweapons.weapons[1] = gunweapon[GW_id_2];
			gun_script2 = gunweapon[GW_id_2].GetComponent(typeof(GunScript)) as GunScript;
			playerweapons.gun_script2 = gun_script2;
		}

		// The items_list tag for the weapon ID selects the multiplier; any other tag leaves
		// upgrade_percentage_1 unchanged.
		string rarity_sc1 = Stuff.items_list[weapons_ID_1];  	// This is to track the rarity of the weapon
			if (rarity_sc1 == "s0") { upgrade_percentage_1 = 1; }
			else if (rarity_sc1 == "s1") { upgrade_percentage_1 = 1.1f; }
			else if (rarity_sc1 == "s2") { upgrade_percentage_1 = 1.2f; }
			else if (rarity_sc1 == "s3") { upgrade_percentage_1 = 1.3f; }
			else if (rarity_sc1 == "s4") { upgrade_percentage_1 = 1.4f; }
			else if (rarity_sc1 == "5mi") { upgrade_percentage_1 = 1.5f; }
		string rarity_sc2 = Stuff.items_list[weapons_ID_2];
			if (rarity_sc2 == "s0") { upgrade_percentage_2 = 1; }
			else if (rarity_sc2 == "s1") { upgrade_percentage_2 = 1.1f; }
			else if (rarity_sc2 == "s2") { upgrade_percentage_2 = 1.2f; }
			else if (rarity_sc2 == "s3") { upgrade_percentage_2 = 1.3f; }
			else if (rarity_sc2 == "s4") { upgrade_percentage_2 = 1.4f; }
			else if (rarity_sc2 == "5mi") { upgrade_percentage_2 = 1.5f; }

		// IDs 1–26 are firearms. One magazine is ceil(clipsize × multiplier) and the reserve is
		// stored ammo minus that magazine, floored at 0; for example, clipsize 30 at rarity s2
		// gives 36 loaded, and 100 stored ammo leaves 64 in reserve.
		if (weapons_ID_1 > 0 && weapons_ID_1 < 27) {
			gun_script1.clips = Stuff.weapon_ammo[weapons_ID_1] - (Mathf.CeilToInt(itemDB.clipsize[weapons_ID_1] * upgrade_percentage_1));
			gun_script1.ammoLeft = Mathf.CeilToInt(itemDB.clipsize[weapons_ID_1] * upgrade_percentage_1);
			if (gun_script1.clips < 0) { gun_script1.clips = 0; }
			gun_script1.ammoPerClip = Mathf.CeilToInt(itemDB.clipsize[weapons_ID_1] * upgrade_percentage_1);
			// The multiplier divides fire rate, max spread and reload time and multiplies range
			// and damage. Standard and aim spread are then a quarter and an eighth of max spread.
			gun_script1.fireRate = itemDB.firerate[weapons_ID_1] / upgrade_percentage_1;
			gun_script1.range = itemDB.range[weapons_ID_1] * upgrade_percentage_1;
					gun_script1.maxSpread = itemDB.accuracy[weapons_ID_1] / upgrade_percentage_1;
					gun_script1.standardSpread = gun_script1.maxSpread / 4;
					gun_script1.aimSpread = gun_script1.maxSpread / 8;
			gun_script1.reloadTime = itemDB.reloadspeed[weapons_ID_1] / upgrade_percentage_1;
			gun_script1.damage = itemDB.damage[weapons_ID_1] * upgrade_percentage_1;

			// Per-weapon overrides applied after rarity scaling; for ID 9, a reload time of 2.4
			// becomes 0.2 and the damage is divided by 6.
			if (weapons_ID_1 == 9) { gun_script1.reloadTime = gun_script1.reloadTime / 12; gun_script1.damage = gun_script1.damage / 6; }
			else if (weapons_ID_1 == 11) { gun_script1.reloadTime = gun_script1.reloadTime / 16; gun_script1.damage = gun_script1.damage / 5; }
			else if (weapons_ID_1 == 13) { gun_script1.reloadTime = gun_script1.reloadTime / 24; gun_script1.damage = gun_script1.damage / 5; }
			else if (weapons_ID_1 == 15) { gun_script1.damage = gun_script1.damage * 1.5f; }
		} 
		// Same computation as slot 1, using upgrade_percentage_2 and gun_script2.
		if (weapons_ID_2 > 0 && weapons_ID_2 < 27) {
			gun_script2.clips = Stuff.weapon_ammo[weapons_ID_2] - (Mathf.CeilToInt(itemDB.clipsize[weapons_ID_2] * upgrade_percentage_2));
			gun_script2.ammoLeft = Mathf.CeilToInt(itemDB.clipsize[weapons_ID_2] * upgrade_percentage_2);
			if (gun_script2.clips < 0) { gun_script2.clips = 0; }
			gun_script2.ammoPerClip = Mathf.CeilToInt(itemDB.clipsize[weapons_ID_2] * upgrade_percentage_2);
			gun_script2.fireRate = itemDB.firerate[weapons_ID_2] / upgrade_percentage_2;
			gun_script2.range = itemDB.range[weapons_ID_2] * upgrade_percentage_2;
					gun_script2.maxSpread = itemDB.accuracy[weapons_ID_2] / upgrade_percentage_2;
					gun_script2.standardSpread = gun_script2.maxSpread / 4;
					gun_script2.aimSpread = gun_script2.maxSpread / 8;
			gun_script2.reloadTime = itemDB.reloadspeed[weapons_ID_2] / upgrade_percentage_2;
			gun_script2.damage = itemDB.damage[weapons_ID_2] * upgrade_percentage_2;
			if (weapons_ID_2 == 9) { gun_script2.reloadTime = gun_script2.reloadTime / 12; gun_script2.damage = gun_script2.damage / 6; }
			else if (weapons_ID_2 == 11) { gun_script2.reloadTime = gun_script2.reloadTime / 16; gun_script2.damage = gun_script2.damage / 5; }
			else if (weapons_ID_2 == 13) { gun_script2.reloadTime = gun_script2.reloadTime / 24; gun_script2.damage = gun_script2.damage / 5; }
			else if (weapons_ID_2 == 15) { gun_script2.damage = gun_script2.damage * 1.5f; }
		} 

		// Melee IDs 27–33 send their damage to the matching melee hitbox, with ID 32 scaled by a
		// further 1.5 and ID 33 by 3. The gun script still gets damage, fire rate and half the
		// itemDB range, and ID 33 gets an extra ×1.5 on the script damage.
		if (weapons_ID_1 >= 27) {
			switch (weapons_ID_1) {
			case 27: hitbox.mel_A_HitBox.damage = itemDB.damage[weapons_ID_1] * upgrade_percentage_1; break;
			case 28: hitbox.mel_B_HitBox.damage = itemDB.damage[weapons_ID_1] * upgrade_percentage_1; break;
			case 29: hitbox.mel_C_HitBox.damage = itemDB.damage[weapons_ID_1] * upgrade_percentage_1; break;
			case 30: hitbox.mel_D_HitBox.damage = itemDB.damage[weapons_ID_1] * upgrade_percentage_1; break;
			case 31: hitbox.mel_E_HitBox.damage = itemDB.damage[weapons_ID_1] * upgrade_percentage_1; break;
			case 32: hitbox.mel_F_HitBox.damage = itemDB.damage[weapons_ID_1] * upgrade_percentage_1 * 1.5f; break;
			case 33: hitbox.mel_G_HitBox.damage = itemDB.damage[weapons_ID_1] * upgrade_percentage_1 * 3; break;
			}
			gun_script1.damage = itemDB.damage[weapons_ID_1] * upgrade_percentage_1;
			gun_script1.fireRate = itemDB.firerate[weapons_ID_1] / upgrade_percentage_1;
			gun_script1.range = itemDB.range[weapons_ID_1] / 2;
			if (weapons_ID_1 == 33) { gun_script1.damage = gun_script1.damage * 1.5f; }
		}
		if (weapons_ID_2 >= 27) {
			switch (weapons_ID_2) {
			case 27: hitbox.mel_A_HitBox.damage = itemDB.damage[weapons_ID_2] * upgrade_percentage_2; break;
			case 28: hitbox.mel_B_HitBox.damage = itemDB.damage[weapons_ID_2] * upgrade_percentage_2; break;
			case 29: hitbox.mel_C_HitBox.damage = itemDB.damage[weapons_ID_2] * upgrade_percentage_2; break;
			case 30: hitbox.mel_D_HitBox.damage = itemDB.damage[weapons_ID_2] * upgrade_percentage_2; break;
			case 31: hitbox.mel_E_HitBox.damage = itemDB.damage[weapons_ID_2] * upgrade_percentage_2; break;
			case 32: hitbox.mel_F_HitBox.damage = itemDB.damage[weapons_ID_2] * upgrade_percentage_2 * 1.5f; break;
			case 33: hitbox.mel_G_HitBox.damage = itemDB.damage[weapons_ID_2] * upgrade_percentage_2 * 3; break;
			}
			gun_script2.damage = itemDB.damage[weapons_ID_2] * upgrade_percentage_2;
			gun_script2.fireRate = itemDB.firerate[weapons_ID_2] / upgrade_percentage_2;
			gun_script2.range = itemDB.range[weapons_ID_2] / 2;
		}
		// Gates Update's per-frame ammo and shell-ejection logic until the scripts have been
		// assigned.
		weapons_ready = true;
	}

	/// <summary>
	/// "armN" passes N+35 to ArmorSetup, which subtracts 35 again, so armor uses boost_ID N.
	/// Helmets (+48) and shoes (+61) end up at N+13 and N+26; for example, "hel2" gives boost_ID
	/// 15.
	/// </summary>
	public virtual void ArmorLoadout () {
		// "0" means nothing is equipped, and the check short-circuits before Substring runs.
		if (Stuff.armor_equipped != "0" && Stuff.armor_equipped.Substring(0,3) == "arm") {
			armor_number = UnityBuiltins.parseInt(Stuff.armor_equipped.Substring(3));
			ArmorSetup(armor_number + 35);
		}
	}

	/// <summary>
	/// Adds the item's health boost to maxHealth and refills health. The reload, accuracy and speed
	/// boosts are divided by 100 and summed into the shared fractional fields.
	/// </summary>
	public virtual void ArmorSetup (float armor_ID) {
		Debug.Log("ArmorSetup " + armor_ID + " started");
			boost_ID = (int)(armor_ID - 35);
			player_health.maxHealth += itemDB.healthboost[boost_ID];
			player_health.health = player_health.maxHealth;
		reload_percent += itemDB.reloadboost[boost_ID] / 100;
		accuracy_percent += itemDB.accuracyboost[boost_ID] / 100;
		speed_percent += itemDB.speedboost[boost_ID] / 100;
		Debug.Log("healthboost: " + itemDB.healthboost[boost_ID] + ",\nreloadboost: " + itemDB.reloadboost[boost_ID] + ",\naccuracyboost: " + itemDB.accuracyboost[boost_ID] + ",\nspeedboost: " + itemDB.speedboost[boost_ID]);
		Debug.Log("ArmorSetup " + armor_ID + " end");
	}

	public virtual void HelmetLoadout() {
		if (Stuff.helmet_equipped != "0" && Stuff.helmet_equipped.Substring(0,3) == "hel") {
			helmet_number = UnityBuiltins.parseInt(Stuff.helmet_equipped.Substring(3));
			ArmorSetup(helmet_number + 48);
		}
	}
	public virtual void ShoesLoadout() {
		if (Stuff.shoes_equipped != "0" && Stuff.shoes_equipped.Substring(0,3) == "sho") {
			shoe_number = UnityBuiltins.parseInt(Stuff.shoes_equipped.Substring(3));
			ArmorSetup(shoe_number + 61);
		}
	}

	/// <summary>
	/// Each of the two fixed-value pairs in tech_inv and tech_inv_check enables one effect: a very
	/// large reserve of clips, or a fixed string written to Stuff.no_reload.
	/// </summary>
	public virtual void TechLoadout () {
		// First, check for Ammo Tech and Reload Tech
		if (Stuff.tech_inv[8] == 87231 && Stuff.tech_inv_check[8] == 250265739) {
			Stuff.unlimited_ammo_used = true;
			// AdjustStats may overwrite these clips later when its own unlimited-ammo condition
			// holds.
			gun_script1.clips = 8000000;
			gun_script2.clips = 8000000;
		}
		if (Stuff.tech_inv[9] == 97263 && Stuff.tech_inv_check[9] == 279047547) { Stuff.no_reload = "52659012347"; }
		// Scans the five equipped tech slots, and duplicate powers stack; for example, two "pow2"
		// entries give a damageboost_percent of 0.5. "pow1" adds 50 to maxHealth and refills
		// health.
		for (int i = 0; i < 5; i++) {
			switch (Stuff.tech_slot_equipped[i]) {
				case "pow1":
					player_health.maxHealth += 50;
					player_health.health = player_health.maxHealth;
					break;
				case "pow2":
					damageboost_percent += 0.25f;
					break;
				case "pow3":
					speed_percent += 0.25f;
					break;
				case "pow4":
					firerateboost_percent += 0.2f;
					break;
				case "pow5":
					moneyboost_percent += 0.25f;
					break;
				case "pow6":
					xp_boost_percent += 0.25f;
					break;
			}
		}
		// An active mission helper applies one extra power with the same effects as an equipped
		// slot.
		if (Stuff.mission_helper_active) {
			switch (Stuff.mission_helper) {
				case "pow1":
					player_health.maxHealth += 50;
					player_health.health = player_health.maxHealth;
					break;
				case "pow2":
					damageboost_percent += 0.25f;
					break;
				case "pow3":
					speed_percent += 0.25f;
					break;
				case "pow4":
					firerateboost_percent += 0.2f;
					break;
				case "pow5":
					moneyboost_percent += 0.25f;
					break;
				case "pow6":
					xp_boost_percent += 0.25f;
					break;
			}
		}
	}

	/// <summary>
	/// Waits 0.05 s, then scales the already-set weapon stats. Damage is multiplied by (1 + damage
	/// boost), so 20 with a boost of 0.25 becomes 25, and fire rate, reload time, max spread and
	/// aim spread are divided by (1 + their boost). Standard spread is not scaled.
	/// </summary>
	public virtual IEnumerator AdjustStats () {
		yield return new WaitForSeconds(0.05f);
		
		// Adjusts Weapon Statistics based on loadout bonuses
		gun_script1.damage = gun_script1.damage + (gun_script1.damage * damageboost_percent);
		if(is_single_weapon == false) { gun_script2.damage = gun_script2.damage + (gun_script2.damage * damageboost_percent); }
				
		gun_script1.fireRate = gun_script1.fireRate / (1 + firerateboost_percent);	
		if(is_single_weapon == false) { gun_script2.fireRate = gun_script2.fireRate / (1 + firerateboost_percent); }
		
		// When all three values match, both guns get a huge loaded count and no reserve, and the
		// unlimited-ammo flag keeps SaveLoadout from storing these counts.
		if (Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351" && Stuff.equip[41] == 48) {
			Stuff.unlimited_ammo_used = true;
			gun_script1.ammoLeft = 999000000;
			gun_script1.clips = 0;
			gun_script2.ammoLeft = 999000000;
			gun_script2.clips = 0;
		}
		gun_script1.reloadTime = gun_script1.reloadTime / (1 + reload_percent);
		if(is_single_weapon == false) { gun_script2.reloadTime = gun_script2.reloadTime / (1 + reload_percent); }
		
		gun_script1.maxSpread = gun_script1.maxSpread / (1 + accuracy_percent);
		if(is_single_weapon == false) { gun_script2.maxSpread = gun_script2.maxSpread / (1 + accuracy_percent); }
		
		gun_script1.aimSpread = gun_script1.aimSpread / (1 + accuracy_percent);
		if(is_single_weapon == false) { gun_script2.aimSpread = gun_script2.aimSpread / (1 + accuracy_percent); }
		// Called last so the speed boosts from armor and tech are already summed.
		AdjustSpeed();
	}

	/// <summary>
	/// Base speed 4.5 is scaled by (1 + speed_percent); 0.25 gives 5.625 for walking, strafing and
	/// all desktop directions. Aim speeds are fixed at 40 and 30, and the result is copied to
	/// Stuff.adjusted_player_speed.
	/// </summary>
	public virtual void AdjustSpeed () {
		charactercontrol_mobile.walkSpeed = 4.5f * (1 + speed_percent);
		charactercontrol_mobile.strafeSpeed = 4.5f * (1 + speed_percent);
		charactercontrol_mobile.horzAimSpeed = 40;
		charactercontrol_mobile.vertAimSpeed = 30;
		charactercontrol_desktop.movement.maxForwardSpeed = 4.5f * (1 + speed_percent);
		charactercontrol_desktop.movement.maxSidewaysSpeed = 4.5f * (1 + speed_percent);
		charactercontrol_desktop.movement.maxBackwardsSpeed = 4.5f * (1 + speed_percent);
		Stuff.adjusted_player_speed = charactercontrol_mobile.walkSpeed;
	}

	/// <summary>
	/// The sprite name is copied from the second weapon model's name, so the atlas needs sprites
	/// named like the models. The icon is scaled to a quarter of itemDB.spriteSize and tilted −14°
	/// for melee IDs.
	/// </summary>
	public virtual void Secondaryweapon_Icon() {
		secondary_weapon_sprite.spriteName = (playerweapons.weapons[1] as GameObject).name;
		secondary_weapon_icon.transform.localScale = itemDB.spriteSize[GW_id_2] * 0.25f;
		if (GW_id_2 >= 27) { 
			int meleeangle = -14; 
			Vector3 tempwe = secondary_weapon_icon.transform.localEulerAngles;
				tempwe.z = meleeangle;
			secondary_weapon_icon.transform.localEulerAngles = tempwe; 
		} else {
			int gunangle = 0;
			Vector3 tempwe = secondary_weapon_icon.transform.localEulerAngles;
				tempwe.z = gunangle;
			secondary_weapon_icon.transform.localEulerAngles = tempwe; 
		}

	}

	public virtual void SaveLoadout() {
		if (!Stuff.unlimited_ammo_used) {
			// The weapon ID is parsed back from the model name after its first three characters.
			// Only firearms (below 27) store ammo, saved as reserve plus loaded rounds.
			if (UnityBuiltins.parseInt((playerweapons.weapons[0]as GameObject).name.Substring(3)) < 27) {
				Stuff.weapon_ammo[(UnityBuiltins.parseInt((playerweapons.weapons[0] as GameObject).name.Substring(3)))] = gun_script1.clips + gun_script1.ammoLeft;
			}
			if (UnityBuiltins.parseInt((playerweapons.weapons[1] as GameObject).name.Substring(3)) < 27) {
				Stuff.weapon_ammo[(UnityBuiltins.parseInt((playerweapons.weapons[1] as GameObject).name.Substring(3)))] = gun_script2.clips + gun_script2.ammoLeft;
			}
		}

		// Each "powN" value in the five slots is replaced with a fixed code string, and entries
		// that match no case stay unchanged.
		for (int i = 0; i < 5; i++) {   	// Pow Cooldown Integrity Check
			switch (Stuff.tech_slot_equipped[i]) {
				case "pow1":
					Stuff.tech_slot_equipped[i] = "00975321";
					break;
				case "pow2":
					Stuff.tech_slot_equipped[i] = "0576145";
					break;
				case "pow3":
					Stuff.tech_slot_equipped[i] = "1253145";
					break;
				case "pow4":
					Stuff.tech_slot_equipped[i] = "03242580543";
					break;
				case "pow5":
					Stuff.tech_slot_equipped[i] = "04328571";
					break;
				case "pow6":
					Stuff.tech_slot_equipped[i] = "03420891";
					break;
			}
		}
	}
}
