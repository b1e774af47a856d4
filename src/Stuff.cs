using UnityEngine;

/// <summary>
/// The game's shared state: the player's save slots, the chosen mission and the flags that the
/// menu, the mission levels and the tutorial pass to each other. It starts as a new player: empty
/// slots, zero counts and a zero balance held in the encoded slots as the display scripts read it.
/// </summary>
public class Stuff
{
	// Player save slots. mg_player_array: [0] XP, [10] money, [11] gold; mg_bin_array holds the
	// encoded copies the balance labels check against ([4]/[5] money, [7]/[10] gold).
	public static int[] mg_player_array = new int[17];
	public static int[] mg_bin_array = NewBalance();
	public static int[] equip = NewCounts();
	public static string[] items_list = Slots(92, "0");
	public static string[] items_check = Slots(92, "0");
	public static string[] locked_slots = Slots(9, "0");
	public static int[] tech_inv = new int[10];
	public static int[] tech_inv_check = new int[10];
	public static string[] tech_slot_equipped = EmptyTechSlots();
	public static string[] weapons_equipped = Slots(2, "000");
	public static int[] weapon_ammo = new int[34];
	public static string armor_equipped = "0";
	public static string helmet_equipped = "0";
	public static string shoes_equipped = "0";
	public static int player_level = 1;
	public static int gold;
	public static int price;
	public static int item_bin;
	public static int item_aws;
	public static int item_lux;
	public static int item_na;
	public static string no_reload = "0";

	// Menu, store and loadout state.
	public static string current_button = "";
	public static string store_back_button = "";
	public static string store_category = "";
	public static string store_name = "";
	public static string buy_text = "";
	public static string inventory_slot = "";
	public static string inventory_item;
	public static string selected_item;
	public static bool inventory_item_selected;
	public static bool inventory_button_clicked;
	public static bool switched_button;
	public static bool back_button_set;
	public static bool bank_shown;
	public static bool equip_purchase;
	public static bool check_missions;
	public static bool is_levelup;
	public static int goldreward_check;
	public static int animate_star;
	public static bool new_pricing;
	public static bool cloud_sync_notice;
	public static bool language_has_changed_mapicons;
	public static int current_day_of_year;
	public static int xp_before_check;
	public static int tapjoy_award;
	public static bool tapjoy_OFF_buffer;
	public static string debug = "";
	public static int debug_add_xp;
	public static int chartboost_debug;
	public static int show_ad_counter;

	// Ads, videos and services.
	public static bool ad_shown;
	public static int ad_view_count;
	public static bool is_videoAd_ready;
	public static bool video_ad_started;
	public static int video_ad_rating;
	public static int videoad_shown_count;
	public static int session_video_views;
	public static int vungle_step;
	public static bool GPGS_loggedin;
	public static bool can_exit_safely;
	public static bool exitbutton_pushed;
	public static bool exit_scoresubmitted;

	// The chosen mission.
	public static string location = "";
	public static string mission_title = "";
	public static string mission_type = "";
	public static string mission_decline_to = "";
	public static int loaded_mission;
	public static int mission_level;
	public static int difficulty;
	public static int xp_reward;
	public static int cash_reward;
	public static int zombie_prespawn_amount;
	public static int zombies_onscreen;
	public static int angry_ratio;
	public static int speed_type;
	public static int zombie_1, zombie_2, zombie_3, zombie_4, zombie_5, zombie_6;
	public static int zombie_color_1, zombie_color_2, zombie_color_3, zombie_color_4, zombie_color_5, zombie_color_6;
	public static int total_enemies;
	public static int time;
	public static int gather_pickups_goal;
	public static int rescue_soldier_amount;
	public static int defendtarget_sethealth;
	public static int sniper_target_distance;
	public static string mission_helper = "";
	public static bool mission_helper_active;

	// In a mission.
	public static bool paused;
	public static bool mission_complete;
	public static bool mission_failed;
	public static bool level_done_playing;
	public static bool exit_mission;
	public static bool revive_player;
	public static bool revive_menu;
	public static bool reviveMenu_activate;
	public static bool video_revive;
	public static bool out_of_ammo;
	public static bool auto_buyammo;
	public static bool unlimited_ammo_used;
	public static bool only_used_oneweapon;
	public static int weaponID_used_single;
	public static int weaponID_used_double;
	public static float adjusted_player_speed = 4.5f;
	public static bool share_screenshot_pause;
	public static string gather_type = "";
	public static bool gather_is_carrying_pickup;
	public static int gather_pickups_received;
	public static bool new_subtitle;

	// The tutorial.
	public static bool tutorial_complete;
	public static bool tutorial_fire;
	public static bool Tutorial_controls_ON;
	public static bool Tutorial_pickup_gun;
	public static bool Tutorial_boughtammo;
	public static bool Tutorial_trigger_1stzombie;
	public static bool Tutorial_trigger_2nd;
	public static bool Tutorial_trigger_3rd;
	public static bool Tutorial_trigger_4th;
	public static bool turn_off_fire;
	public static bool turn_off_stick;
	public static bool turn_off_zoom;

	static string[] Slots(int size, string empty)
	{
		string[] slots = new string[size];
		for (int i = 0; i < size; i++) slots[i] = empty;
		return slots;
	}

	/// <summary>XP and the kill counters at zero, encoded as stat_updater and exit_control read them.</summary>
	static int[] NewCounts()
	{
		int[] equip = new int[70];
		equip[1] = (0 + 1287) * 3;
		equip[54] = 0 * 12 + 93;
		equip[55] = 0 * 17 + 48;
		equip[56] = 0 * 23 + 19;
		equip[57] = 0 * 37 + 63;
		return equip;
	}

	/// <summary>Tech slots 0-4 and equipment slots 14-17 hold the distinct placeholders the loadout writes when it clears them.</summary>
	static string[] EmptyTechSlots()
	{
		string[] slots = Slots(18, "000");
		slots[0] = "021c305";
		slots[1] = "07038a320";
		slots[2] = "003g427089";
		slots[3] = "08e09046";
		slots[4] = "019c270424";
		for (int i = 1; i <= 4; i++) slots[13 + i] = "61927042" + i;
		return slots;
	}

	/// <summary>Encoded copies of a zero balance, the way display_error18 and display_hex128 read them.</summary>
	static int[] NewBalance()
	{
		int[] bin = new int[11];
		bin[4] = (0 + 1283) * 9;
		bin[5] = 0 * 7 + 15987;
		bin[7] = (0 + 1457) * 6;
		bin[10] = 0 * 13 + 2763;
		return bin;
	}
}
