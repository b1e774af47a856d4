using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes' objects, components and inspector values, built in code (no art); it is
/// Host.SceneLoader. Paths name objects from their root ("UI_Root/Camera/Anchor/...").
/// </summary>
public static partial class Scenes
{
	static readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();

	public static void Load(string scene)
	{
		built.Clear();
		switch (scene)
		{
			case "BZO_map": BZO_map(); break;
			default: Debug.LogError("Level '" + scene + "' is not in the build"); break;
		}
	}

	/// <summary>The object at path, made (with its parents) if this build has not made it yet.</summary>
	static GameObject Obj(string path, float x = 0, float y = 0, float z = 0)
	{
		GameObject go;
		if (built.TryGetValue(path, out go)) return go;
		int slash = path.LastIndexOf('/');
		go = new GameObject(path.Substring(slash + 1));
		if (slash >= 0) go.transform.parent = Obj(path.Substring(0, slash)).transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return built[path] = go;
	}

	static T Add<T>(string path) where T : Component { return Obj(path).AddComponent<T>(); }

	const string Window = "UI_Root/Camera/Anchor/Window_Root/";

	static UILabel Label(string path, string text = "")
	{
		UILabel label = Add<UILabel>(path);
		label.text = text;
		return label;
	}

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
		Add<_itemDB_init>("ItemDB");
		Font("English");

		// Top bar: the money and gold balances.
		Add<display_error18>(Window + "Panel_topbar/Label_money");
		Label(Window + "Panel_topbar/Label_money");
		Add<display_hex128>(Window + "Panel_topbar/Label_gold");
		Label(Window + "Panel_topbar/Label_gold");

		// Debug tools.
		const string Dbg = Window + "Panel_debug/";
		Add<debug_addmoney>(Dbg + "Button_addmoney");
		Add<debug_showdebugs>(Dbg + "Button_addxp").debugs_node = Obj(Window + "Panel_debug");
		foreach (string l in new[] { "moneycheck", "goldcheck", "equiped", "inventory", "objectname" }) Label(Dbg + "Label_" + l);
		Add<debug_moneycheck>(Dbg + "Label_moneycheck");
		Add<debug_missionend_goldcheck>(Dbg + "Label_goldcheck");
		Add<debug_player_equiped>(Dbg + "Label_equiped");
		Add<debug_player_inventory>(Dbg + "Label_inventory");
		Add<debug_objectname>(Dbg + "Label_objectname");
		Add<debug_inventorycheck>(Dbg + "Label_inventorycheck").thistext = Label(Dbg + "Label_inventorycheck");
		Add<debug_googleplayservices>(Dbg + "Label_googleplayservices").thistext = Label(Dbg + "Label_googleplayservices");

		// The buy confirmations (money and gold), closed until a buy button opens them.
		GameObject[] confirm = new GameObject[2];
		for (int g = 0; g < 2; g++)
		{
			string c = Window + (g == 0 ? "Panel_buy_confirmation" : "Panel_buy_confirmation_gold");
			confirm[g] = Obj(c);
			Label(c + "/Label_text"); Label(c + "/Label_price");
			Add<store_save_transactions>(c + "/Button_yes");
			Add<buy_no>(c + "/Button_no").buy_screen = confirm[g];
			Add<buy_no>(c + "/Button_okay").buy_screen = confirm[g];
		}

		DUU_store_database_guns[] holders = new DUU_store_database_guns[2];
		// The gun and armour stores: a list of entries (colliders with store_item_name) that the
		// player scrolls past the centre highlight, whose ray picks the centred entry's price.
		for (int st = 0; st < 2; st++)
		{
			string store = Window + (st == 0 ? "Panel_store_guns" : "Panel_store_armor");
			Obj(store, 0, st * -3000, 0);
			holders[st] = st == 0 ? Add<DUU_store_database_guns>(store + "/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
				: Add<DUU_store_database_armor>(store + "/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot");
			Obj(store + "/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot").transform.localPosition = new Vector3(0, 0, -50);
			string[] items = st == 0 ? Series("gun", 1, 25).ToArray() : Series("arm", 1, 4).Concat(Series("hel", 1, 4)).Concat(Series("sho", 1, 5)).ToArray();
			for (int i = 0; i < items.Length; i++)
			{
				GameObject entry = Obj(store + "/UIPanel_store_window/UIGrid/" + items[i], 160 * i, 0, 0);
				entry.AddComponent<store_item_name>().item_name = items[i];
				entry.AddComponent<BoxCollider>().size = new Vector3(150, 100, 10);
			}
			buy_store_item buy = Add<buy_store_item>(store + "/Panel_buttons/Button_buy");
			buy.buy_screen = confirm[0];
			buy.buy_screen_text = confirm[0].transform.Find("Label_text").GetComponent<UILabel>();
			buy.buy_screen_price = confirm[0].transform.Find("Label_price").GetComponent<UILabel>();
			buy.button_buy_yes = Obj(Window + "Panel_buy_confirmation/Button_yes");
			buy.button_buy_no = Obj(Window + "Panel_buy_confirmation/Button_no");
			buy.button_okay = Obj(Window + "Panel_buy_confirmation/Button_okay");
			buy.button_addmoney = Obj(Window + "Panel_buy_confirmation/Button_add_money");
		}
		foreach (buy_store_item buy in new[] { Obj(Window + "Panel_store_guns/Panel_buttons/Button_buy"), Obj(Window + "Panel_store_armor/Panel_buttons/Button_buy") }.Select(g => g.GetComponent<buy_store_item>()))
		{
			buy.database_store_guns = holders[0];
			buy.database_store_armor = (DUU_store_database_armor)holders[1];
		}
		Add<buy_ammo>(Window + "Panel_store_guns/Panel_buttons/Button_buyammo");

		// Map locations that are unlocked with gold.
		foreach (string loc in new[] { "location_05_blocker", "location_06_blocker" })
		{
			buy_location_gold b = Add<buy_location_gold>(Window + "Panel_map/" + loc);
			string c = Window + "Panel_buy_confirmation_gold/";
			b.buy_screen = confirm[1];
			b.buy_screen_text = Obj(c + "Label_text").GetComponent<UILabel>();
			b.buy_screen_price = Obj(c + "Label_price").GetComponent<UILabel>();
			b.button_buy_yes = Obj(c + "Button_yes"); b.button_buy_no = Obj(c + "Button_no");
			b.button_okay = Obj(c + "Button_okay"); b.button_addmoney = Obj(c + "Button_add_money");
		}

		// Combo packs, bank, IAP, free gold (Facebook), offer wall, replays, rating.
		foreach (string pack in Series("Buy_pack_", 'a', 'j'))
		{
			Sprite<UISlicedSprite>(Window + "Panel_combopack/" + pack + "/Background");
			Label(Window + "Panel_combopack/" + pack + "/Label");
			Add<button_buypack_owned>(Window + "Panel_combopack/" + pack);
		}
		Obj(Window + "Panel_firstpurch_bonus", 3000, 800, -45);
		facebook_button_update fb = Add<facebook_button_update>(Window + "Panel_free_gold/Button_facebook");
		fb.facebook_panel_buttontext = Label(Window + "Panel_free_gold/Button_facebook/Label", "Facebook");
		fb.facebook_panel_descriptext = Label(Window + "Panel_free_gold/Label_description");
		fb.facebook_panel_moneysprite = Obj(Window + "Panel_free_gold/Button_facebook/sprite_money");
		fb.english_font = Font("English");
		Add<facebook_button_open>(Window + "Panel_free_gold/Button_facebook").facebook_panel = Obj(Window + "Panel_facebook", 3300, -1700, -20).transform;
		Add<facebook_closepanel>(Window + "Panel_facebook/Button_close").facebook_panel = Obj(Window + "Panel_facebook").transform;
		foreach (string b in new[] { "Panel_buttons/Button_bank", "Panel_topbar/Button_addmoney_topbar", "Panel_bank/Button_free_gold", "Panel_bank/Button_IAP_packs", "Panel_buy_confirmation/Button_add_money", "Panel_buy_confirmation_gold/Button_add_money" })
		{
			show_bank_open open = Add<show_bank_open>(Window + b);
			open.bank_panel = Obj(Window + "Panel_bank", 1700, 900, -20).transform;
			open.freegold_panel = Obj(Window + "Panel_free_gold", 1700, 1700, -20).transform;
			open.IAP_panel = Obj(Window + "Panel_IAP", 1700, -1800, -20).transform;
			open.combopack_panel = Obj(Window + "Panel_combopack", -2000, -1200, -20).transform;
			open.panel_confirmation_money = confirm[0];
			open.panel_confirmation_gold = confirm[1];
			open.FreePanel = fb;
		}
		Add<show_bank_close>(Window + "Panel_bank/Button_close").bank_panel = Obj(Window + "Panel_bank").transform;
		Add<show_IAPpanel_close>(Window + "Panel_IAP/Button_close").IAP_panel = Obj(Window + "Panel_IAP").transform;
		Add<show_combopack_close>(Window + "Panel_combopack/Button_close").combopack_panel = Obj(Window + "Panel_combopack").transform;
		Add<button_tapjoymenu>(Window + "Button_freegold").panel_freegold = Obj(Window + "Panel_freegold", 0, 1900, 0);
		Add<close_tapjoypanel>(Window + "Panel_freegold/Button_close").tapjoy_panel = Obj(Window + "Panel_freegold");
		Add<everyplay_closepanel>(Window + "Panel_replays/Button_close").facebook_panel = Obj(Window + "Panel_replays", 3300, -1700, -20).transform;
		Add<button_rate>(Window + "Panel_buttons/Button_rate");
		Obj(Window + "blocker", -2000, 0, -40).AddComponent<blocker_reset_timer>();
		foreach (GameObject c in confirm) c.SetActive(false);
		Obj(Window + "Panel_store_armor").SetActive(false);
	}

	/// <summary>prefix + each number from first to last: "gun1", "gun2", ...</summary>
	static IEnumerable<string> Series(string prefix, int first, int last)
	{
		for (int i = first; i <= last; i++) yield return prefix + (prefix.EndsWith("_") ? ((char)i).ToString() : i.ToString());
	}
}
