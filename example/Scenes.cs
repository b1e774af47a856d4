/*
 * Builds each scene's objects, components and inspector links in code when a scene is loaded. Load
 * clears the path cache and picks a builder by scene name. The builders make every object through
 * Obj, which caches each path so that later calls with the same path return the same object. That
 * cache is how components in different parts of a builder are linked to one another. Because
 * coordinates passed to Obj apply only when the object is first made, a panel given a position
 * must be made before any of its children. The menu scene also uses MenuTabsAndLevelUp, WorldMap
 * and Loadout; the seven mission levels share Mission, which uses PlayerAndManagers, GatherLayout
 * and Enemies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes' objects, components and inspector values, built in code (no art); it is
/// Host.SceneLoader. Paths name objects from their root ("UI_Root/Camera/Anchor/...").
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Maps each full path made during the current load to its object, so a path always yields the
	/// same object within one scene build.
	/// </summary>
	static readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();

	public static void Load(string scene)
	{
		// Cleared first so that no path still points at an object from the previous scene.
		built.Clear();
		switch (scene)
		{
			case "BZO_map": BZO_map(); break;
			case "tutorial_BZO": Tutorial(); break;
			case "level_town_hood": case "level_airport_front": case "level_base": case "level_town_beachfront":
			case "level_town_city": case "level_town_supermarket": case "level_airport_back": Mission(); break;
			// An unknown name only logs an error; no objects are built.
			default: Debug.LogError("Level '" + scene + "' is not in the build"); break;
		}
	}

	/// <summary>The object at path, made (with its parents) if this build has not made it yet.</summary>
	static GameObject Obj(string path, float x = 0, float y = 0, float z = 0)
	{
		// Coordinates are used only when the object is first made. A later call with other
		// coordinates returns the cached object unchanged. Example: Obj("A/B/C", 0, 5, 0) with
		// nothing built makes A, then A/B at local zero, then C at local (0, 5, 0).
		GameObject go;
		if (built.TryGetValue(path, out go)) return go;
		int slash = path.LastIndexOf('/');
		go = new GameObject(path.Substring(slash + 1));
		// The parent is made recursively and set before localPosition, so the position is relative
		// to that parent.
		if (slash >= 0) go.transform.parent = Obj(path.Substring(0, slash)).transform;
		go.transform.localPosition = new Vector3(x, y, z);
		// The new object is stored under its full path before it is returned.
		return built[path] = go;
	}

	/// <summary>
	/// Each call adds another component of type T, even if the object already has one.
	/// </summary>
	static T Add<T>(string path) where T : Component { return Obj(path).AddComponent<T>(); }

	/// <summary>
	/// The menu's UI root prefix; it ends in a slash so that names can be appended directly.
	/// </summary>
	const string Window = "UI_Root/Camera/Anchor/Window_Root/";

	static UILabel Label(string path, string text = "")
	{
		UILabel label = Add<UILabel>(path);
		label.text = text;
		return label;
	}

	/// <summary>
	/// Generic, so that subclasses such as UISlicedSprite can be made with a sprite name.
	/// </summary>
	static T Sprite<T>(string path, string sprite = "") where T : UISprite
	{
		T s = Add<T>(path);
		s.spriteName = sprite;
		return s;
	}

	/// <summary>A blank font (art) named after its language.</summary>
	static UIFont Font(string language) { return Add<UIFont>("Fonts/" + language); }

	/// <summary>The menu scene: the world map, its panels, the stores and the debug tools.</summary>
	static void BZO_map()
	{
		// The item database object comes first, ahead of the UI that refers to items.
		Add<_itemDB_init>("ItemDB");
		Font("English");

		// Top bar: the money and gold balances.
		Add<display_error18>(Window + "Panel_topbar/Label_money");
		Label(Window + "Panel_topbar/Label_money");
		Add<display_hex128>(Window + "Panel_topbar/Label_gold");
		Label(Window + "Panel_topbar/Label_gold");

		// Debug tools.
		const string Dbg = Window + "Panel_debug/";
		// Each debug script below is added to a label object created by the loop that follows.
		Add<debug_addmoney>(Dbg + "Button_addmoney");
		// The debug toggle's debugs_node is the debug panel that holds these tools.
		Add<debug_showdebugs>(Dbg + "Button_addxp").debugs_node = Obj(Window + "Panel_debug");
		// These five labels are made first; the matching debug scripts are then added to the same
		// objects.
		foreach (string l in new[] { "moneycheck", "goldcheck", "equiped", "inventory", "objectname" }) Label(Dbg + "Label_" + l);
		Add<debug_moneycheck>(Dbg + "Label_moneycheck");
		Add<debug_missionend_goldcheck>(Dbg + "Label_goldcheck");
		Add<debug_player_equiped>(Dbg + "Label_equiped");
		Add<debug_player_inventory>(Dbg + "Label_inventory");
		Add<debug_objectname>(Dbg + "Label_objectname");
		// Label_inventorycheck and Label_googleplayservices are not in the list above, so their
		// labels are made here and passed in as thistext.
		Add<debug_inventorycheck>(Dbg + "Label_inventorycheck").thistext = Label(Dbg + "Label_inventorycheck");
		Add<debug_googleplayservices>(Dbg + "Label_googleplayservices").thistext = Label(Dbg + "Label_googleplayservices");

		// The buy confirmations (money and gold), closed until a buy button opens them.
		GameObject[] confirm = new GameObject[2];
		// g = 0 is the money confirmation and g = 1 the gold one. Each panel's no and okay buttons
		// point back at their own panel so that they can close it.
		for (int g = 0; g < 2; g++)
		{
			string c = Window + (g == 0 ? "Panel_buy_confirmation" : "Panel_buy_confirmation_gold");
			confirm[g] = Obj(c);
			Label(c + "/Label_text"); Label(c + "/Label_price");
			Add<store_save_transactions>(c + "/Button_yes");
			Add<buy_no>(c + "/Button_no").buy_screen = confirm[g];
			Add<buy_no>(c + "/Button_okay").buy_screen = confirm[g];
		}

		// Index 0 holds the guns database and index 1 the armour database. The armour one is made
		// as DUU_store_database_armor and stored in this array, and it is cast back later.
		DUU_store_database_guns[] holders = new DUU_store_database_guns[2];
		// The gun and armour stores: lists of entries (colliders with store_item_name), 160 apart,
		// that the player scrolls past the centre highlight, whose ray picks the centred entry.
		// Each guns tab is one list; only the open tab's list is active.
		string[][] lists = { new[] { "smallguns", "longguns", "heavyguns", "melee" }, new[] { "armor" } };
		// items[n] follows the lists above in order: smallguns gun1–8, longguns gun9–15, heavyguns
		// gun16–25, melee gun27–33, and armor arm1–4, hel1–4 and sho1–5.
		string[][] items = { Series("gun", 1, 8).ToArray(), Series("gun", 9, 15).ToArray(), Series("gun", 16, 25).ToArray(), Series("gun", 27, 33).ToArray(),
			Series("arm", 1, 4).Concat(Series("hel", 1, 4)).Concat(Series("sho", 1, 5)).ToArray() };
		// n is not reset between stores, so it walks items across both stores: 0–3 for the guns
		// tabs and 4 for armor.
		for (int st = 0, n = 0; st < 2; st++)
		{
			string store = Window + (st == 0 ? "Panel_store_guns" : "Panel_store_armor");
			// The store panel is first made here, so its position applies: guns at y 0 and armour
			// at y -3000.
			Obj(store, 0, st * -3000, 0);
			holders[st] = st == 0 ? Add<DUU_store_database_guns>(store + "/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
				: Add<DUU_store_database_armor>(store + "/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot");
			Obj(store + "/UIPanel_store_window/Centered Item Highlight", 0, -12.5f, 0);
			// The ray object was already made at zero by the Add above, so its position is set
			// directly; coordinates passed to Obj would be ignored.
			Obj(store + "/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot").transform.localPosition = new Vector3(0, 0, -50);
			foreach (string list in lists[st])
			{
				string panel = store + "/UIPanel_store_window/UIPanel_" + list;
				Add<UIPanel>(panel).clipRange = new Vector4(0, -60, 600, 400);
				SpringPanel spring = Add<SpringPanel>(panel);
				spring.target = Obj(panel, 0, -12.5f, 0).transform.localPosition;
				// The spring is left disabled, with its target set to the panel's local position.
				spring.enabled = false;
				for (int i = 0; i < items[n].Length; i++)
				{
					// Entries sit 160 apart downward: entry i is at y = -160 * i, so the third
					// entry (i = 2) is at -320. Their 150-high boxes leave a gap of 10.
					GameObject entry = Obj(panel + "/" + items[n][i], 0, -160 * i, 0);
					entry.AddComponent<store_item_name>().item_name = items[n][i];
					entry.AddComponent<BoxCollider>().size = new Vector3(500, 150, 10);
				}
				// Tests n before the increment: n = 0 (smallguns) stays active, 1–3 (longguns,
				// heavyguns, melee) are turned off, and 4 (armor) stays active because 4 % 4 == 0.
				if (n++ % 4 != 0) Obj(panel).SetActive(false);
			}
			buy_store_item buy = Add<buy_store_item>(store + "/Panel_buttons/Button_buy");
			// Both stores' buy buttons use the money confirmation, confirm[0].
			buy.buy_screen = confirm[0];
			buy.buy_screen_text = confirm[0].transform.Find("Label_text").GetComponent<UILabel>();
			buy.buy_screen_price = confirm[0].transform.Find("Label_price").GetComponent<UILabel>();
			// Button_add_money is not made in the confirmation loop above; Obj makes it here as an
			// empty child.
			buy.button_buy_yes = Obj(Window + "Panel_buy_confirmation/Button_yes");
			buy.button_buy_no = Obj(Window + "Panel_buy_confirmation/Button_no");
			buy.button_okay = Obj(Window + "Panel_buy_confirmation/Button_okay");
			buy.button_addmoney = Obj(Window + "Panel_buy_confirmation/Button_add_money");
		}
		// Runs after the store loop because the armour database exists only after the second pass.
		// Both buy buttons get both databases.
		foreach (buy_store_item buy in new[] { Obj(Window + "Panel_store_guns/Panel_buttons/Button_buy"), Obj(Window + "Panel_store_armor/Panel_buttons/Button_buy") }.Select(g => g.GetComponent<buy_store_item>()))
		{
			buy.database_store_guns = holders[0];
			// The cast holds because holders[1] was created as DUU_store_database_armor.
			buy.database_store_armor = (DUU_store_database_armor)holders[1];
		}
		Add<buy_ammo>(Window + "Panel_store_guns/Panel_buttons/Button_buyammo");

		// Map locations that are unlocked with gold.
		foreach (string loc in new[] { "location_05_blocker", "location_06_blocker" })
		{
			// Locations unlocked with gold use the gold confirmation, confirm[1], and its
			// children.
			buy_location_gold b = Add<buy_location_gold>(Window + "Panel_map/" + loc);
			string c = Window + "Panel_buy_confirmation_gold/";
			b.buy_screen = confirm[1];
			b.buy_screen_text = Obj(c + "Label_text").GetComponent<UILabel>();
			b.buy_screen_price = Obj(c + "Label_price").GetComponent<UILabel>();
			b.button_buy_yes = Obj(c + "Button_yes"); b.button_buy_no = Obj(c + "Button_no");
			b.button_okay = Obj(c + "Button_okay"); b.button_addmoney = Obj(c + "Button_add_money");
		}

		// Combo packs, bank, IAP, free gold (Facebook), offer wall, replays, rating; each panel is
		// parked where its close button leaves it before its children are built.
		Obj(Window + "Panel_combopack", -2000, -1200, -20);
		Obj(Window + "Panel_free_gold", 1700, 1700, -20);
		Obj(Window + "Panel_replays", 3300, -1700, -20);
		// Ten packs, Buy_pack_a through Buy_pack_j.
		foreach (string pack in "abcdefghij".Select(letter => "Buy_pack_" + letter))
		{
			Sprite<UISlicedSprite>(Window + "Panel_combopack/" + pack + "/Background");
			Label(Window + "Panel_combopack/" + pack + "/Label");
			Add<button_buypack_owned>(Window + "Panel_combopack/" + pack);
		}
		Obj(Window + "Panel_firstpurch_bonus", 3000, 800, -45);
		facebook_button_update fb = Add<facebook_button_update>(Window + "Panel_free_gold/Button_facebook");
		// The button's label starts with the text "Facebook"; the description label starts empty.
		fb.facebook_panel_buttontext = Label(Window + "Panel_free_gold/Button_facebook/Label", "Facebook");
		fb.facebook_panel_descriptext = Label(Window + "Panel_free_gold/Label_description");
		fb.facebook_panel_moneysprite = Obj(Window + "Panel_free_gold/Button_facebook/sprite_money");
		// Font adds a new UIFont to Fonts/English on every call, so this reference is its own
		// component on that shared object.
		fb.english_font = Font("English");
		// Panel_facebook is made here with its position, before the close button below finds it
		// through the cache.
		Add<facebook_button_open>(Window + "Panel_free_gold/Button_facebook").facebook_panel = Obj(Window + "Panel_facebook", 3300, -1700, -20).transform;
		Add<facebook_closepanel>(Window + "Panel_facebook/Button_close").facebook_panel = Obj(Window + "Panel_facebook").transform;
		// Six buttons open the bank. Each gets the same four panels and both confirmations.
		foreach (string b in new[] { "Panel_buttons/Button_bank", "Panel_topbar/Button_addmoney_topbar", "Panel_bank/Button_free_gold", "Panel_bank/Button_IAP_packs", "Panel_buy_confirmation/Button_add_money", "Panel_buy_confirmation_gold/Button_add_money" })
		{
			show_bank_open open = Add<show_bank_open>(Window + b);
			// On the first iteration this call makes the bank panel at its position; later
			// iterations get the cached object and ignore the coordinates. The same holds for
			// Panel_IAP below.
			open.bank_panel = Obj(Window + "Panel_bank", 1700, 900, -20).transform;
			open.freegold_panel = Obj(Window + "Panel_free_gold").transform;
			open.IAP_panel = Obj(Window + "Panel_IAP", 1700, -1800, -20).transform;
			open.combopack_panel = Obj(Window + "Panel_combopack").transform;
			open.panel_confirmation_money = confirm[0];
			open.panel_confirmation_gold = confirm[1];
			open.FreePanel = fb;
		}
		Add<show_bank_close>(Window + "Panel_bank/Button_close").bank_panel = Obj(Window + "Panel_bank").transform;
		Add<show_IAPpanel_close>(Window + "Panel_IAP/Button_close").IAP_panel = Obj(Window + "Panel_IAP").transform;
		Add<show_combopack_close>(Window + "Panel_combopack/Button_close").combopack_panel = Obj(Window + "Panel_combopack").transform;
		// Panel_freegold is a separate object from Panel_free_gold above; it is made here at y
		// 1900.
		Add<button_tapjoymenu>(Window + "Button_freegold").panel_freegold = Obj(Window + "Panel_freegold", 0, 1900, 0);
		Add<close_tapjoypanel>(Window + "Panel_freegold/Button_close").tapjoy_panel = Obj(Window + "Panel_freegold");
		Add<everyplay_closepanel>(Window + "Panel_replays/Button_close").facebook_panel = Obj(Window + "Panel_replays").transform;
		Add<button_rate>(Window + "Panel_buttons/Button_rate");
		Obj(Window + "blocker", -2000, 0, -40).AddComponent<blocker_reset_timer>();
		// These run after the stores are built, because MenuTabsAndLevelUp looks up the store
		// lists' UIPanel and SpringPanel components. Run earlier, it would make empty objects and
		// get null components.
		MenuTabsAndLevelUp();
		WorldMap();
		Loadout();
		// The confirmations and the armour store are turned off last, after every builder has
		// looked them up and linked them.
		foreach (GameObject c in confirm) c.SetActive(false);
		Obj(Window + "Panel_store_armor").SetActive(false);
	}

	/// <summary>A prefab: an object outside the scene that Instantiate copies.</summary>
	static GameObject Prefab(string name) { return Host.MakeAsset(new GameObject(name)); }

	/// <summary>The menu's tabs, stats screen, level-up panels, lock signs, date, cloud-sync notice and quit screen.</summary>
	static void MenuTabsAndLevelUp()
	{
		// Tabs, in the order the menu shows them.
		Add<current_button_bank>(Window + "Panel_buttons/Button_bank");
		// The tab buttons are added in the order the menu shows them.
		Add<current_button_dailymissions>(Window + "Panel_buttons/Button_dailymissions");
		Add<current_button_stats>(Window + "Panel_buttons/Button_stats");
		Add<current_button_store>(Window + "Panel_buttons/Button_store");
		Add<current_button_store_guns>(Window + "Panel_store/Button_guns");
		Add<current_button_store_armor>(Window + "Panel_store/Button_armor");
		Add<current_button_store_boosttech>(Window + "Panel_store/Button_boosttech");
		Add<current_button_store_equipment>(Window + "Panel_store/Button_equipment");
		Add<current_button_store_bank>(Window + "Panel_store/Button_bank");
		Add<current_button_store_fromMission>(Window + "Panel_mission/Button_store");

		// Stats screen: its tabs switch between the stats list and the achievements list.
		const string Stats = Window + "Panel_stats/";
		// The stats panel switches between the achievements list and the stats list through the
		// two tab buttons below.
		Add<switch_stats_items>(Window + "Panel_stats");
		foreach (string tab in new[] { "button_stats", "button_achievements" })
		{
			Add<current_button_generic>(Stats + tab);
			// Each tab gets a background scaled to 200 by 50.
			Sprite<UISlicedSprite>(Stats + tab + "/Background").transform.localScale = new Vector3(200, 50, 1);
		}
		Add<return_to_missionlog>(Stats + "button_missionlog");
		Add<return_to_missions_B>(Stats + "button_missions_B");
		// Each stat label is created and assigned in one step.
		stat_updater stats = Add<stat_updater>(Stats + "UIPanel_stats");
		stats.player_level = Label(Stats + "UIPanel_stats/Label_level");
		stats.total_xp = Label(Stats + "UIPanel_stats/Label_xp");
		stats.missions_played = Label(Stats + "UIPanel_stats/Label_missions_played");
		stats.missions_completed = Label(Stats + "UIPanel_stats/Label_missions_completed");
		stats.total_kills = Label(Stats + "UIPanel_stats/Label_kills");
		stats.headshots = Label(Stats + "UIPanel_stats/Label_headshots");
		stats.boss_kills = Label(Stats + "UIPanel_stats/Label_boss_kills");
		stats.melee_kills = Label(Stats + "UIPanel_stats/Label_melee_kills");
		Obj(Stats + "UIPanel_achievements");

		// Level-up panels, parked off screen until a level-up: the unlocks (old and new pricing)
		// and the new-pricing gun with its gold reward.
		const string Up = Window + "Panel_levelup/";
		// Made with its position before any child, so the level-up panel sits at y 2000 until it
		// is shown.
		Obj(Window + "Panel_levelup", 0, 2000, -10);
		LevelUp_Control up = Add<LevelUp_Control>(Window + "Panel_levelup");
		up.levelup_panel = Obj(Window + "Panel_levelup");
		up.levelup_title = Label(Up + "Label_title");
		// Three buttons, each with a background and an image sprite. The arrays are then spread
		// into the numbered fields.
		GameObject[] buttons = new GameObject[3], backgrounds = new GameObject[3], images = new GameObject[3];
		for (int b = 0; b < 3; b++)
		{
			buttons[b] = Obj(Up + "button" + (b + 1));
			backgrounds[b] = Obj(Up + "button" + (b + 1) + "/Background");
			images[b] = Sprite<UISprite>(Up + "button" + (b + 1) + "/Image").gameObject;
		}
		up.button1 = buttons[0]; up.button2 = buttons[1]; up.button3 = buttons[2];
		up.button1_background = backgrounds[0]; up.button2_background = backgrounds[1]; up.button3_background = backgrounds[2];
		up.button1_sprite_obj = images[0]; up.button2_sprite_obj = images[1]; up.button3_sprite_obj = images[2];
		up.button1_sprite = images[0].GetComponent<UISprite>(); up.button2_sprite = images[1].GetComponent<UISprite>(); up.button3_sprite = images[2].GetComponent<UISprite>();
		LevelUp_closepanel close = Add<LevelUp_closepanel>(Up + "Button_close");
		// A prefab made outside the scene, so that Instantiate can copy it.
		close.staranim_prefab = Prefab("staranim");
		// location_05 and location_06 are made here as empty objects; WorldMap later adds a label
		// and selector to these same cached objects.
		close.location_5 = Obj(Window + "Panel_map/location_05");
		close.location_6 = Obj(Window + "Panel_map/location_06");
		// Panel_replays was made earlier with its position; this only returns it.
		close.everyplay_panel = Obj(Window + "Panel_replays").transform;
		close.everyplay_unlocknote = Obj(Window + "Panel_replays/Label_unlocknote");
		Add<LevelUp_hideButtonPanel>(Window + "Panel_buttons").buttons_panel = Obj(Window + "Panel_buttons");

		const string Gun = Window + "Panel_levelup_gun/";
		LevelUp_Control_BZO gun = Add<LevelUp_Control_BZO>(Window + "Panel_levelup_gun");
		// The Add above already made the panel at zero, so its position is set directly rather
		// than through Obj.
		Obj(Window + "Panel_levelup_gun").transform.localPosition = new Vector3(0, 2000, -10);
		gun.levelup_panel = Obj(Window + "Panel_levelup_gun");
		gun.levelup_title = Label(Gun + "Label_title");
		gun.button1 = Obj(Gun + "button1");
		gun.button1_background = Obj(Gun + "button1/Background");
		gun.button1_sprite = Sprite<UISprite>(Gun + "button1/Image");
		gun.button1_sprite_obj = Obj(Gun + "button1/Image");
		gun.button_reward = Obj(Gun + "Button_reward").transform;
		Obj(Gun + "Button_reward").AddComponent<AudioSource>();
		gun.chaChing = Add<ChaChing>(Gun + "Button_reward");
		// 44100 samples at 44100 Hz, mono, gives a one-second clip.
		gun.chaChing.chaching = AudioClip.Create("chaching", 44100, 1, 44100, false, false);

		// From the level-up gun to its row in the guns store.
		const string List = Window + "Panel_store_guns/UIPanel_store_window/UIPanel_";
		current_button_store_LevelUp toStore = Add<current_button_store_LevelUp>(Gun + "button1");
		toStore.itemsprite = gun.button1_sprite;
		// The guns store panel gets an Animation component, and this button holds it.
		toStore.store_guns = Add<Animation>(Window + "Panel_store_guns");
		toStore.UIbutton_anim = Add<UIButtonPlayAnimation_ZO>(Gun + "button1");
		toStore.smallguns_panel = Obj(List + "smallguns").transform;
		toStore.longguns_panel = Obj(List + "longguns").transform;
		toStore.heavyguns_panel = Obj(List + "heavyguns").transform;
		toStore.melee_panel = Obj(List + "melee").transform;
		toStore.smallguns_panel_clipping = Obj(List + "smallguns").GetComponent<UIPanel>();
		toStore.longguns_panel_clipping = Obj(List + "longguns").GetComponent<UIPanel>();
		toStore.heavyguns_panel_clipping = Obj(List + "heavyguns").GetComponent<UIPanel>();
		toStore.melee_panel_clipping = Obj(List + "melee").GetComponent<UIPanel>();
		toStore.smallguns_panel_spring = Obj(List + "smallguns").GetComponent<SpringPanel>();
		toStore.longguns_panel_spring = Obj(List + "longguns").GetComponent<SpringPanel>();
		toStore.heavyguns_panel_spring = Obj(List + "heavyguns").GetComponent<SpringPanel>();
		toStore.melee_panel_spring = Obj(List + "melee").GetComponent<SpringPanel>();

		// Lock signs on the map, the date, the cloud-sync notice and the quit screen.
		turn_off_locked_sign signs = Add<turn_off_locked_sign>(Window + "Panel_map");
		// Four lock signs on the map, assigned one to a field.
		signs.sign1 = Obj(Window + "Panel_map/lock_sign_1"); signs.sign2 = Obj(Window + "Panel_map/lock_sign_2");
		signs.sign3 = Obj(Window + "Panel_map/lock_sign_3"); signs.sign4 = Obj(Window + "Panel_map/lock_sign_4");
		// The date label is made before show_date is added to the same object.
		Label(Window + "Panel_topbar/Label_date");
		Add<show_date>(Window + "Panel_topbar/Label_date");
		cloudsync_notice cloud = Add<cloudsync_notice>(Window + "Panel_topbar");
		cloud.cloudsync_button = Obj(Window + "Panel_topbar/Button_cloudsync");
		cloud.cloudsync_label = Label(Window + "Panel_topbar/Button_cloudsync/Label");
		cloud.cloudsync_sprite = Sprite<UISprite>(Window + "Panel_topbar/Button_cloudsync/Icon");
		// 44100 × 60 samples at 44100 Hz gives a 60-second music clip.
		Obj("MusicPlayer").AddComponent<AudioSource>().clip = AudioClip.Create("menu_music", 44100 * 60, 1, 44100, false, false);
		Add<music_player>("MusicPlayer");
		// The quit screen's buttons, its label object and its blue background.
		exit_control exit = Add<exit_control>(Window + "Panel_exit");
		exit.button_exit = Obj(Window + "Panel_exit/Button_exit");
		exit.button_no = Obj(Window + "Panel_exit/Button_no");
		exit.button_other = Obj(Window + "Panel_exit/Button_other");
		exit.label_reallyexit = Label(Window + "Panel_exit/Label_reallyexit").gameObject;
		exit.background_blue = Obj(Window + "Panel_exit/Background_blue");
	}

	/// <summary>The map's mission pins and mission panel and the daily video reward.</summary>
	static void WorldMap()
	{
		// The mission generator object, alongside the map and its mission panel.
		Add<_Mission_Generator_ZO>("MISSION_GENERATOR");
		Label(Window + "Panel_mission/mission_title");
		Label(Window + "Panel_mission/mission_description");
		mission_helper_video helper = Add<mission_helper_video>(Window + "Panel_mission");
		helper.helper_sprite = Sprite<UISprite>(Window + "Panel_mission/Helper/Icon");
		helper.helper_label = Label(Window + "Panel_mission/Helper/Label");
		// Pins location_00 through location_06. The "location_0" prefix gives these names only for
		// single-digit i.
		for (int i = 0; i <= 6; i++)
		{
			string pin = Window + "Panel_map/location_0" + i;
			Label(pin + "/Label");
			// Each pin gets its own new UIFont on Fonts/English.
			Add<Mission_Selector_Infinite_ZO>(pin).english_font = Font("English");
		}

		const string Video = Window + "Panel_video/";
		Video_control video = Add<Video_control>(Window + "Panel_video");
		Obj(Window + "Panel_video").AddComponent<AudioSource>().clip = AudioClip.Create("reward", 44100, 1, 44100, false, false);
		// The reward panel is made here at y 2000, z -45, before its children below.
		video.video_ad_panel = Obj(Window + "Panel_video_reward", 0, 2000, -45);
		video.group_ON = Obj(Video + "group_ON");
		video.group_OFF = Obj(Video + "group_OFF");
		video.no_video_descrip = Label(Video + "group_OFF/Label_description");
		video.equip_sprite = Sprite<UISprite>(Window + "Panel_video_reward/equip_sprite");
		// The _obj fields hold the same objects as the sprites' own game objects.
		video.equip_sprite_obj = video.equip_sprite.gameObject;
		video.currency_sprite = Sprite<UISprite>(Window + "Panel_video_reward/currency_sprite");
		video.currency_sprite_obj = video.currency_sprite.gameObject;
		video.amount_label = Label(Window + "Panel_video_reward/Label_amount");
	}

	/// <summary>The loadout screen: the slots, the item lists with each row's buttons, and the lock objects.</summary>
	static void Loadout()
	{
		// Prefix for every loadout object; it ends in a slash.
		const string L = Window + "Panel_loadout/";
		loadout_switch_inventory_ZO loadout = Add<loadout_switch_inventory_ZO>(Window + "Panel_loadout");
		// The two back buttons are made as empty objects.
		foreach (string b in new[] { "button_back_default", "button_back_mission" }) Obj(L + b);
		// Fourteen slots; each gets an image, label, highlight, power-up object and slot script.
		string[] slots = { "Select Weapon 1", "Select Weapon 2", "Select Armor", "Select Helmet", "Select Shoes", "Tech 1", "Tech 2", "Tech 3", "Tech 4", "Tech 5", "Select Equip 1", "Select Equip 2", "Select Equip 3", "Select Equip 4" };
		foreach (string slot in slots)
		{
			Sprite<UISprite>(L + slot + "/Image");
			Label(L + slot + "/Label");
			Obj(L + slot + "/Background_highlight");
			Obj(L + slot + "/Powerup");
			Add<current_inventory_slot>(L + slot);
		}
		// Lock objects are siblings of the slots (for example "Select Weapon 2 LOCK"), and each
		// links back to the loadout script.
		foreach (string slot in new[] { "Select Weapon 2 LOCK", "Select Equip 3 LOCK", "Select Equip 4 LOCK", "Tech 3 LOCK", "Tech 4 LOCK", "Tech 5 LOCK" })
			Add<Loadout_UnlockSlot>(L + slot).loadout_script = loadout;
		// The NonStop slot has its own script, with its image and metal background.
		current_inventory_slot_ZO_NonStop nonstop = Add<current_inventory_slot_ZO_NonStop>(L + "Select NonStop");
		nonstop.nonstop_image = Sprite<UISprite>(L + "Select NonStop/Image");
		nonstop.metalbackground = Obj(L + "Select NonStop/Background_metal").transform;
		Obj(L + "Select NonStop/Background_highlight");

		// Item lists: one row per item, named as the item ("gun1", "arm2", "pow3", "equ1", ...).
		string[][] lists = { new[] { "guns", "gun" }, new[] { "armor", "arm" }, new[] { "helmets", "hel" }, new[] { "shoes", "sho" } };
		// Each pair is [panel suffix, item prefix].
		foreach (string[] list in lists)
			foreach (string item in list[1] == "gun" ? Series("gun", 1, 25).Concat(Series("gun", 27, 33)) : Series(list[1], 1, 4))
			{
				// Example row path: the loadout prefix + "UIPanel_guns/UIGrid_guns/gun3". Guns run
				// gun1–25 and gun27–33, 32 rows; the other lists run 1–4.
				string row = L + "UIPanel_" + list[0] + "/UIGrid_" + list[0] + "/" + item;
				Add<current_inventory_item>(row);
				Sprite<UISlicedSprite>(row + "/Buttons_Group/background");
				Sprite<UISlicedSprite>(row + "/Buttons_Group/Button/button");
				Label(row + "/Buttons_Group/Button/button_label");
				Obj(row + "/Buttons_Group/padlock");
			}
		// pow1–6 go to the tech grid and equ1–6 to the equipment grid, twelve rows with equip and
		// buy buttons. These rows use "Buttons_Group_equpment" as their group name.
		foreach (string item in Series("pow", 1, 6).Concat(Series("equ", 1, 6)))
		{
			// The grid is chosen by prefix; any name not starting with "pow" goes to the equipment
			// grid.
			string row = L + (item.StartsWith("pow") ? "UIPanel_tech/UIGrid_tech/" : "UIPanel_equ/UIGrid_equ/") + item;
			Sprite<UISlicedSprite>(row + "/Buttons_Group_equpment/background");
			Add<equipmenu_equip_equips>(row + "/Buttons_Group_equpment/Button_equip");
			Label(row + "/Buttons_Group_equpment/Button_equip/button_label");
			Add<equipmenu_buy_equips>(row + "/Buttons_Group_equpment/Button_buy");
			Label(row + "/Buttons_Group_equpment/Button_buy/button_label");
			Label(row + "/Group/Label");
		}
		// pow7 is made twice, once in the tech grid and once in the nonstop grid, as two separate
		// objects.
		foreach (string list in new[] { "tech", "nonstop" })
		{
			Add<current_inventory_item>(L + "UIPanel_" + list + "/UIGrid_" + list + "/pow7");
			Label(L + "UIPanel_" + list + "/UIGrid_" + list + "/pow7/Buttons_Group/Button/button_label");
		}

		// Inspector links: the lists, the money and gold dialogs, fonts and the star effect.
		loadout.inventory_window = Obj(L + "Inventory_window");
		// These panels already exist from the rows built above; Obj only returns them.
		loadout.gun_inventory = Obj(L + "UIPanel_guns");
		loadout.armor_inventory = Obj(L + "UIPanel_armor");
		loadout.helmet_inventory = Obj(L + "UIPanel_helmets");
		loadout.shoes_inventory = Obj(L + "UIPanel_shoes");
		loadout.tech_inventory = Obj(L + "UIPanel_tech");
		loadout.nonstop_inventory = Obj(L + "UIPanel_nonstop");
		loadout.equ_inventory = Obj(L + "UIPanel_equ");
		const string Cash = Window + "Panel_buy_confirmation/", Gold = Window + "Panel_buy_confirmation_gold/";
		loadout.buy_screen = Obj(Window + "Panel_buy_confirmation");
		loadout.buy_screen_text = Obj(Cash + "Label_text").GetComponent<UILabel>();
		loadout.buy_screen_price = Obj(Cash + "Label_price").GetComponent<UILabel>();
		loadout.button_buy_yes = Obj(Cash + "Button_yes"); loadout.button_buy_no = Obj(Cash + "Button_no");
		loadout.button_addmoney = Obj(Cash + "Button_add_money"); loadout.button_okay = Obj(Cash + "Button_okay");
		// Unlocking uses the gold confirmation and its children, as buying uses the money one.
		loadout.unlock_screen = Obj(Window + "Panel_buy_confirmation_gold");
		loadout.unlock_screen_text = Obj(Gold + "Label_text").GetComponent<UILabel>();
		loadout.unlock_screen_price = Obj(Gold + "Label_price").GetComponent<UILabel>();
		loadout.button_unlock_yes = Obj(Gold + "Button_yes"); loadout.button_unlock_no = Obj(Gold + "Button_no");
		loadout.button_unlock_addmoney = Obj(Gold + "Button_add_money"); loadout.button_unlock_okay = Obj(Gold + "Button_okay");
		loadout.star_effect = Prefab("star_effect");
		loadout.non_stop_button = Obj(L + "Select NonStop");
		loadout.english_font = Font("English");

		// The two ways in: from the menu and from the mission panel.
		current_button_loadout menu = Add<current_button_loadout>(Window + "Panel_buttons/Button_loadout");
		// Both ways in share the loadout script and the three store panels.
		current_button_loadout_fromMission mission = Add<current_button_loadout_fromMission>(Window + "Panel_mission/Button_loadout");
		menu.loadout_script = mission.loadout_script = loadout;
		menu.store_armor = mission.store_armor = Obj(Window + "Panel_store_armor");
		menu.store_equipment = mission.store_equipment = Obj(Window + "Panel_store_equipment");
		menu.store_guns = mission.store_guns = Obj(Window + "Panel_store_guns");
	}

	/// <summary>
	/// The in-level HUD root, separate from the menu's UI_Root.
	/// </summary>
	const string Hud = "NGUI_root/Camera/Anchor/";

	/// <summary>
	/// The tutorial level: the tutorial's director with its prompts, the player holding the
	/// tutorial gun, the HUD with the tutorial's ammo scripts, the pause menu and four zombies.
	/// </summary>
	static void Tutorial()
	{
		// The player and its gun, as in the mission layout.
		Obj("Player", -48.5f, 0, 82.5f);
		// Player was placed just before, so the Obj("Player") calls in PlayerAndManagers return it
		// at that position.
		PlayerHealth health = PlayerAndManagers("tutorial_music");
		GameObject gun1 = Obj("Player/Weapon Camera/GunMotion/gun1");
		GunScript gun = gun1.AddComponent<GunScript>();
		// Seven rounds a clip, 0.4 s between shots, 15 damage and a 2 s reload.
		gun.ammoPerClip = 7; gun.fireRate = 0.4f; gun.damage = 15; gun.reloadTime = 2;
		gun1.AddComponent<weapon_ammo_NGUI_tutorial>();
		PlayerWeapons weapons = Obj("Player/Weapon Camera").GetComponent<PlayerWeapons>();
		// Both weapon slots refer to the same gun object.
		weapons.weapons = new[] { gun1, gun1 };

		// The HUD with the tutorial's ammo scripts and the pause menu.
		const string Weapon = Hud + "Panel_weapon/";
		buy_ammo_ingame_Tutorial buy = Add<buy_ammo_ingame_Tutorial>(Weapon + "Button_reload");
		buy.gun_script1 = gun;
		radio_outofammo_Tutorial radio = Add<radio_outofammo_Tutorial>(Weapon + "Button_reload/Label_ammo");
		// 0.2 s gives 8820 samples.
		Add<AudioSource>(Weapon + "Button_reload/Label_ammo").clip = Clip("click", 0.2f);
		radio.buyammo_scale = Add<UIButtonScale>(Weapon + "Button_reload");
		radio.buyammo_script = buy;
		button_pause_tutorial pause = Add<button_pause_tutorial>(Hud + "Panel/Button_pause");
		pause.pause_panel = Obj(Hud + "Panel_pause");
		Add<button_pause_resume_tutorial>(Hud + "Panel_pause/Button_resume").pausebutton = pause;
		button_pause_exit_tutorial exit = Add<button_pause_exit_tutorial>(Hud + "Panel_pause/Button_exit");
		exit.label_top = Label(Hud + "Panel_pause/Label_top", "Paused");
		exit.label_bot = Label(Hud + "Panel_pause/Label_bot");
		// The pause panel is turned off after its buttons have been linked.
		Obj(Hud + "Panel_pause").SetActive(false);

		// The director and the prompts it reveals one at a time.
		Tutorial_Control_BZO director = Add<Tutorial_Control_BZO>("Tutorial");
		// Every public AudioClip field of the director gets a one-second clip named after the
		// field.
		foreach (System.Reflection.FieldInfo f in typeof(Tutorial_Control_BZO).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(director, Clip(f.Name));
		Add<AudioSource>("Tutorial");
		director.player = health;
		director.player_transform = Obj("Player");
		director.player_weapons = weapons;
		director.gun_script = gun;
		director.gun = gun1;
		director.fade_black = Sprite<UISprite>(Hud + "fade_black").gameObject;
		director.medkit_button = Obj(Hud + "Panel/Button_medkit");
		director.grenade_button = Obj(Hud + "Panel/Button_grenade");
		director.grenade_equipscript = Add<button_equipment>(Hud + "Panel/Button_grenade");
		director.grenade_equipscript.slot = 5;
		director.grenade_equipscript.count_label = Label(Hud + "Panel/Button_grenade/Label");
		director.nextgun = Obj(Weapon + "Button_next_gun");
		director.buyammo_button = Obj(Weapon + "Button_reload");
		director.zombie_killcount = Obj(Hud + "Panel/zombie_killcount");
		director.label_zcounter = Label(Hud + "Panel/zombie_killcount/Label");
		// Each prompt name must be a public field of Tutorial_Control_BZO. Otherwise GetField
		// returns null and SetValue throws.
		foreach (string prompt in new[] { "arrow_buyammo", "arrow_medkit", "arrow_grenade", "rightscreen", "arrow_rightscreen", "leftscreen", "arrow_leftscreen",
			"button180_left", "button180_right", "button180_left_arrow", "button180_right_arrow", "down_icon_1", "down_icon_2", "down_icon_3" })
			typeof(Tutorial_Control_BZO).GetField(prompt).SetValue(director, Obj(Hud + "Panel/" + prompt));
		director.mid_waypoint = Add<Waypoint>("Waypoints/mid");
		director.exit_waypoint = Add<Waypoint>("Waypoints/exit");

		// Four zombies that stand still until the tutorial wakes them.
		RuntimeAnimatorController walk = new RuntimeAnimatorController { name = "walk" };
		// One headshot prefab and one walk controller are shared by all four zombies.
		GameObject headshot = Prefab("headshot_effect");
		Vector3[] at = { new Vector3(-48.5f, 0, 95), new Vector3(-45, 0, 110), new Vector3(-52, 0, 112), new Vector3(-48, 0, 130) };
		for (int z = 0; z < 4; z++)
		{
			string n = "zombie_" + (z + 1);
			Zombie_Brain_Tutorial brain = Add<Zombie_Brain_Tutorial>(n);
			Obj(n).transform.position = at[z];
			brain.dont_move = true;
			// The fourth zombie (z == 3) has 400 hit points and the others 100.
			brain.hitpoints = z == 3 ? 400 : 100;
			brain.attack_damage = 10;
			brain.walk_controller = walk;
			brain.headshot_effect = headshot;
			brain.sound_getup = Clip("getup"); brain.sound_die = Clip("die"); brain.sound_head_splat = Clip("splat");
			// Speed 0 keeps the agent in place.
			Add<NavMeshAgent>(n).speed = 0;
			Add<Animator>(n).currentState = "Base Layer.walk";
			Add<AudioSource>(n);
			Add<ImpactReceiver_zombie>(n);
			// The head zone is 0.4 on each side at height 1.9 and marked as a head; its transform
			// becomes head_bone.
			brain.head_bone = HitZone<EnemyDamageReceiver_Tutorial>(n + "/head", new Vector3(0, 1.9f, 0), new Vector3(0.4f, 0.4f, 0.4f), true).transform;
			HitZone<EnemyDamageReceiver_Tutorial>(n + "/body", new Vector3(0, 1, 0), new Vector3(0.8f, 1.6f, 0.8f), false);
			for (int hand = 0; hand < 2; hand++)
			{
				// hand 0 is the left melee reach and hand 1 the right.
				string h = n + (hand == 0 ? "/melee_left" : "/melee_right");
				EnemyAttack_melee_Tutorial attack = Add<EnemyAttack_melee_Tutorial>(h);
				attack.is_right_hand = hand == 1;
				attack.playerhit_sound = Clip("playerhit");
				Add<AudioSource>(h);
				BoxCollider reach = Add<BoxCollider>(h);
				reach.isTrigger = true;
				// A trigger box 1.2 long whose centre is 0.6 in front of the zombie at height 1.2.
				reach.center = new Vector3(0, 1.2f, 0.6f);
				reach.size = new Vector3(0.5f, 0.5f, 1.2f);
				if (hand == 0) brain.melee_left = Obj(h); else brain.melee_right = Obj(h);
			}
		}
	}

	/// <summary>
	/// What the mission levels and the tutorial share: the player (without guns), the spawner, the
	/// music, the touch and input managers, and the HUD's subtitle and weapon buttons.
	/// </summary>
	static PlayerHealth PlayerAndManagers(string music)
	{
		// The player object is tagged "Player".
		Obj("Player").tag = "Player";
		PlayerHealth health = Add<PlayerHealth>("Player");
		Add<DemoFppCharaJS>("Player"); Add<CharacterMotor>("Player"); Add<CharacterController>("Player"); Add<ImpactReceiver>("Player");
		// Targets 1.5 to each side and 1 ahead of the player.
		Obj("Player/left_target", -1.5f, 0, 1);
		Obj("Player/right_target", 1.5f, 0, 1);
		Add<PlayerWeapons>("Player/Weapon Camera").transform.localPosition = new Vector3(0, 0.8f, 0);
		Add<Animation>("Player/Weapon Camera/cam_animnode/mainCam");
		Add<DeathEffects>("Player/Weapon Camera/cam_animnode/mainCam");
		Add<Zombie_Count>("_SuperSpawner");
		// A 120-second music clip, named after the caller's argument.
		Add<AudioSource>("MusicPlayer").clip = Clip(music, 120);
		Add<music_player>("MusicPlayer").mission_complete = Clip("mission_complete", 5);
		Add<DemoFppGameJS>("Control_Freak");
		Add<InputManager>("Manager/InputManager");
		// Two input keys, Fire1 and Reload. Each Key gets an InputItem on the same object as its
		// input.
		foreach (string button in new[] { "Fire1", "Reload" })
		{
			Key key = Add<Key>("Manager/InputManager/" + button);
			key.key = button;
			key.input = Add<InputItem>("Manager/InputManager/" + button);
		}
		const string Weapon = Hud + "Panel_weapon/";
		Label(Hud + "Panel/Subtitle");
		Label(Weapon + "Button_reload/Label_ammo");
		Label(Weapon + "Button_reload/Label_buyammo");
		Obj(Weapon + "Button_reload/sprite_money");
		Sprite<UISprite>(Weapon + "Button_reload/weapon_icon");
		Add<AudioSource>(Weapon + "Button_reload").clip = Clip("chaching");
		// The second-gun button's sprite starts as "ammo_icon".
		Sprite<UISprite>(Weapon + "Button_next_gun/weapon_2nd", "ammo_icon");
		// The health is returned so that the tutorial director can link it; Mission ignores it.
		return health;
	}

	/// <summary>
	/// A gather mission's pickups (four of each type, set_0 to set_3, each named by its type) and
	/// its drop-off with four slots a type; each marker pulses beside its distance scale node.
	/// </summary>
	static void GatherLayout()
	{
		// Three pickup types, four of each, in sets set_0 to set_3.
		string[] types = { "GAS", "FOOD", "MEDS" };
		for (int i = 0; i < types.Length; i++)
			for (int n = 0; n < 4; n++)
			{
				string pickup = "Gather/set_" + n + "/" + types[i];
				GatherItem_script item = Add<GatherItem_script>(pickup);
				// Type i in set n sits at x = 10 * (i + 1), z = 20 + 6 * n. For example FOOD (i =
				// 1) in set_2 is at (20, 0, 32).
				Obj(pickup).transform.localPosition = new Vector3(10 * (i + 1), 0, 20 + 6 * n);
				Add<BoxCollider>(pickup).isTrigger = true;
				Add<AudioSource>(pickup).clip = Clip("pickup");
				item.gatherItem_object = Obj(pickup);
				item.gatherItem_HUD = Obj(pickup + "/Gather_icon");
				Add<Waypoint>(pickup + "/Gather_icon");
				Add<GatherItem_HUD>(pickup + "/Gather_icon");
				Add<GatherItem_HUD_scale>(pickup + "/HUD_scalenode");
			}
		GatherDump_script dump = Add<GatherDump_script>("Gather/DropOff");
		Obj("Gather/DropOff").transform.localPosition = new Vector3(0, 0, -20);
		Add<BoxCollider>("Gather/DropOff").isTrigger = true;
		Add<AudioSource>("Gather/DropOff").clip = Clip("dropoff");
		// Four slots, each with four markers. Slot s sits at x = 1.5 * s, so slot 2 is at 3.
		for (int slot = 0; slot < 4; slot++)
		{
			GameObject[] made = new GameObject[4];
			string[] names = { "gas_empty_", "gas_full_", "food_empty_", "food_full_" };
			for (int k = 0; k < 4; k++)
			{
				made[k] = Obj("Gather/DropOff/" + names[k] + slot, slot * 1.5f, 0, 0);
				// The markers' renderers start disabled.
				made[k].AddComponent<MeshRenderer>().enabled = false;
				made[k].AddComponent<GatherDump_rotate>();
			}
			// The four slot arrays are filled by index, not created here, so each must already
			// hold at least four entries.
			dump.gas_empty[slot] = made[0]; dump.gas_full[slot] = made[1]; dump.food_empty[slot] = made[2]; dump.food_full[slot] = made[3];
		}
		Add<Waypoint>("Gather/DropOff/DropOff_icon").DisplayStyle = Waypoint.Display.InvisibleFacing;
		Add<GatherDump_HUD>("Gather/DropOff/DropOff_icon");
		dump.HUD_scalenode = Obj("Gather/DropOff/HUD_scalenode");
		Add<GatherItem_HUD_scale>("Gather/DropOff/HUD_scalenode");
		dump.gatherItem_HUD = Obj("Gather/DropOff/DropOff_icon");
		// Mission makes these Gather_Cam objects before calling GatherLayout; here they get
		// disabled mesh renderers.
		foreach (string item in new[] { "gas", "food", "meds" }) Add<MeshRenderer>("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/" + item).enabled = false;
	}

	/// <summary>
	/// Mono at 44100 Hz; the sample count is truncated. 0.2 s gives 8820 samples and 120 s gives
	/// 5,292,000.
	/// </summary>
	static AudioClip Clip(string name, float seconds = 1f) { return AudioClip.Create(name, (int)(44100 * seconds), 1, 44100, false, false); }

	/// <summary>The layout the seven mission levels share: the player and its guns, the spawner, the clock, the input manager and the HUD.</summary>
	static void Mission()
	{
		// The setup object's blank sound is a one-second clip.
		Add<player_setup>("INIT").blanksound = Clip("blank");
		PlayerAndManagers("mission_music");
		melee_hitboxes melee = Add<melee_hitboxes>("Player");
		// One slot for each melee gun, gun27–gun33, filled in the loop below.
		HitBox[] hitboxes = new HitBox[7];
		// Five hit-effect prefabs, shared by every melee hit box.
		GameObject[] effects = { Prefab("blood_hit"), Prefab("blood_hit2"), Prefab("concrete_hit"), Prefab("metal_hit"), Prefab("wood_hit") };
		foreach (string gun in Series("gun", 1, 25).Concat(Series("gun", 27, 33)))
		{
			string path = "Player/Weapon Camera/GunMotion/" + gun;
			GunScript script = Add<GunScript>(path);
			Add<weapon_ammo_NGUI>(path);
			// Only gun27 to gun33 go on to become melee weapons. For example gun30 goes to
			// hitboxes[3], which becomes mel_D_HitBox.
			if (int.Parse(gun.Substring(3)) < 27) continue;
			script.melee = true;
			HitBox box = hitboxes[int.Parse(gun.Substring(3)) - 27] = Add<HitBox>(path + "/HitBox");
			box.GunScript = script;
			// Half-second swing clip.
			box.weapon_swing = Clip("swing", 0.5f);
			box.blood_hit_effect = effects[0]; box.blood_hit_effect2 = effects[1];
			box.concrete_hit_effect = effects[2]; box.metal_hit_effect = effects[3]; box.wood_hit_effect = effects[4];
			Add<AudioSource>(path + "/HitBox");
			BoxCollider reach = Add<BoxCollider>(path + "/HitBox");
			reach.isTrigger = true;
			reach.center = new Vector3(0, 0, 1);
			reach.size = new Vector3(1, 1, 1.5f);
		}
		melee.mel_A_HitBox = hitboxes[0]; melee.mel_B_HitBox = hitboxes[1]; melee.mel_C_HitBox = hitboxes[2]; melee.mel_D_HitBox = hitboxes[3];
		melee.mel_E_HitBox = hitboxes[4]; melee.mel_F_HitBox = hitboxes[5]; melee.mel_G_HitBox = hitboxes[6];
		// These objects are made here before GatherLayout adds renderers to them.
		foreach (string item in new[] { "gas", "food", "meds" }) Obj("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/" + item);
		Add<timer>("Timer");

		// The HUD: pause button and panel, clock, and the weapon buttons.
		button_pause pause = Add<button_pause>(Hud + "Panel/Button_pause");
		// Both sliders sit on the pause panel.
		pause.pause_panel = Obj(Hud + "Panel_pause");
		pause.slider = Add<UISlider>(Hud + "Panel_pause/Slider_look");
		pause.slider_smoothing = Add<UISlider>(Hud + "Panel_pause/Slider_smoothing");
		Label(Hud + "Panel/Label_timer");
		Add<timer_reader>(Hud + "Panel/Label_timer");
		const string Weapon = Hud + "Panel_weapon/";
		Add<buy_ammo_ingame>(Weapon + "Button_reload");
		Add<button_pause_resume>(Hud + "Panel_pause/Button_resume");
		Add<button_pause_exit>(Hud + "Panel_pause/Button_exit").label_top = Label(Hud + "Panel_pause/Label_top", "Paused");
		Add<button_share_pause>(Hud + "Panel_pause/Button_share");
		// The loading label: a tip for the mission being played.
		Label(Hud + "Panel_loading/Label_tip");
		Add<tip_selector>(Hud + "Panel_loading/Label_tip");
		// The pause panel is turned off after its buttons are linked.
		Obj(Hud + "Panel_pause").SetActive(false);

		// The revive panel, parked above the screen until the player dies.
		Obj(Hud + "Panel_revive", 0, 1400, 0);
		// Made at y 1400 with its children below. Both revive buttons link to it; the one whose
		// name ends in "video" is flagged as the video revive.
		foreach (string b in new[] { "Button_revive", "Button_revive_video" })
		{
			button_revive_yes yes = Add<button_revive_yes>(Hud + "Panel_revive/" + b);
			yes.panel_revive = Obj(Hud + "Panel_revive");
			yes.video_revive_button = b.EndsWith("video");
		}
		Add<button_revive_no>(Hud + "Panel_revive/Button_giveup").panel_revive = Obj(Hud + "Panel_revive");
		// Enemies reads the Zombie_Count that PlayerAndManagers added, so it must run after it.
		GatherLayout();
		Enemies();
	}

	/// <summary>
	/// The enemies as the spawner leaves them in the level, with the wander points, defend target
	/// areas and rescue soldiers they head for; Zombie_Count gets the mission's values the way the
	/// spawner copies them from Stuff.
	/// </summary>
	static void Enemies()
	{
		// _SuperSpawner and its Zombie_Count come from PlayerAndManagers; without that,
		// GetComponent returns null.
		Zombie_Count zc = Obj("_SuperSpawner").GetComponent<Zombie_Count>();
		zc.mission_type = Stuff.mission_type;
		zc.angry_ratio = Stuff.angry_ratio;
		zc.speed_type = Stuff.speed_type;
		zc.rescue_soldier_amount = Stuff.rescue_soldier_amount;
		zc.boss_health = 800;
		zc.random_position_totalsize = 35;
		// 35 points on a circle of radius 40, 0.18 rad apart, almost one full turn (34 × 0.18 ≈
		// 6.12). Point 10 is at about (-9.1, 0, 39.0). random_position must already hold at least
		// 35 entries.
		for (int i = 0; i < 35; i++) zc.random_position[i] = Obj("Wander/point_" + i, 40 * Mathf.Cos(i * 0.18f), 0, 40 * Mathf.Sin(i * 0.18f));
		zc.selected_defend_target = "DefendTarget";
		Obj("DefendTarget", 0, 0, -8).tag = "DefendTarget";
		// Eight areas on a circle of radius 2 around the target, about π/4 rad apart.
		for (int i = 0; i < 8; i++) Obj("DefendTarget/target_area_" + i, 2 * Mathf.Cos(i * 0.785f), 0, 2 * Mathf.Sin(i * 0.785f));
		zc.rescue_soldier_1 = Obj("Soldiers/soldier_1", -6, 0, -4).transform;
		zc.rescue_soldier_2 = Obj("Soldiers/soldier_2", 0, 0, -6).transform;
		zc.rescue_soldier_3 = Obj("Soldiers/soldier_3", 6, 0, -4).transform;
		zc.count = 4;

		// Eleven named controllers, given out by index to the brain's controller fields below.
		RuntimeAnimatorController[] controllers = new RuntimeAnimatorController[11];
		for (int i = 0; i < controllers.Length; i++) controllers[i] = new RuntimeAnimatorController { name = "controller_" + i };
		GameObject headshot = Prefab("headshot_effect");
		// A walker, a runner and a boss, at the matching positions in `at`.
		string[] zombies = { "zombie_01_walker", "zombie_05_runner", "zombie_23_boss" };
		Vector3[] at = { new Vector3(0, 0, 12), new Vector3(-10, 0, 25), new Vector3(20, 0, 40) };
		for (int z = 0; z < zombies.Length; z++)
		{
			string n = zombies[z];
			Zombie_Brain brain = Add<Zombie_Brain>(n);
			Obj(n).transform.position = at[z];
			// Only "zombie_23_boss" ends in "boss".
			brain.is_boss = n.EndsWith("boss");
			brain.walk_controller = controllers[0]; brain.creep_controller = controllers[1]; brain.skip_controller = controllers[2];
			brain.jog_controller = controllers[3]; brain.puke_controller = controllers[4]; brain.boss_controller = controllers[5];
			brain.firetoss_controller = controllers[6]; brain.walk_controller_rescue = controllers[7]; brain.creep_controller_rescue = controllers[8];
			brain.skip_controller_rescue = controllers[9]; brain.jog_controller_rescue = controllers[10];
			brain.headshot_effect = headshot;
			brain.sound_default = Clip("moan", 2); brain.sound_die = Clip("die"); brain.sound_head_splat = Clip("splat"); brain.sound_hurt = Clip("hurt");
			Add<NavMeshAgent>(n);
			Add<Animator>(n).currentState = "Base Layer.walk";
			Add<AudioSource>(n);
			Add<ImpactReceiver_zombie>(n);
			// Same hit zones as the tutorial zombies, with EnemyDamageReceiver.
			brain.head_bone = HitZone<EnemyDamageReceiver>(n + "/head", new Vector3(0, 1.9f, 0), new Vector3(0.4f, 0.4f, 0.4f), true).transform;
			HitZone<EnemyDamageReceiver>(n + "/body", new Vector3(0, 1, 0), new Vector3(0.8f, 1.6f, 0.8f), false);
		}
		Zombie_Dog_Brain dog = Add<Zombie_Dog_Brain>("zombie_20_dog");
		Obj("zombie_20_dog").transform.position = new Vector3(10, 0, 30);
		Add<NavMeshAgent>("zombie_20_dog");
		Animation legs = Add<Animation>("zombie_20_dog");
		// The "run" and "bite" states both loop, and "run" starts playing.
		legs["run"].wrapMode = legs["bite"].wrapMode = WrapMode.Loop;
		legs.Play("run");
		dog.sound_bark_A = Clip("bark_a"); dog.sound_bark_B = Clip("bark_b"); dog.sound_snarl = Clip("snarl"); dog.sound_die = Clip("dog_die");
		Add<AudioSource>("zombie_20_dog");
		Add<ImpactReceiver_zombie>("zombie_20_dog");
		// The dog's one body zone is low and long: height 0.5, 1.2 deep.
		HitZone<EnemyDamageReceiver>("zombie_20_dog/body", new Vector3(0, 0.5f, 0), new Vector3(0.6f, 0.8f, 1.2f), false);

		// A spent shell casing from the player's gun.
		Add<Rigidbody>("Effects/shell").useGravity = false;
		// Gravity is off on its rigid body; Shell gets an x velocity of 2.
		Add<Shell>("Effects/shell").xVelocity = 2;
		Obj("Effects/shell").transform.position = new Vector3(0.3f, 0.8f, 0.5f);
	}

	/// <summary>A hit zone: tagged Enemy, with its damage receiver and box.</summary>
	static GameObject HitZone<T>(string path, Vector3 center, Vector3 size, bool head) where T : Component
	{
		// The zone is tagged Enemy. T must have a public field named is_head, or GetField returns
		// null and SetValue throws.
		GameObject zone = Obj(path);
		zone.tag = "Enemy";
		typeof(T).GetField("is_head").SetValue(zone.AddComponent<T>(), head);
		BoxCollider box = zone.AddComponent<BoxCollider>();
		box.center = center;
		box.size = size;
		return zone;
	}

	/// <summary>prefix + each number from first to last: "gun1", "gun2", ...</summary>
	static IEnumerable<string> Series(string prefix, int first, int last)
	{
		// Both ends are included, so Series("gun", 27, 33) gives gun27 to gun33, seven names. When
		// first > last it yields nothing.
		for (int i = first; i <= last; i++) yield return prefix + i;
	}
}
