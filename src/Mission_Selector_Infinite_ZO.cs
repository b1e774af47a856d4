/*
 * Shows the mission type of one map location on its button label and, when clicked, loads that
 * location's generated mission into the shared Stuff settings. The GameObject's name, location_00
 * to location_06, picks index 0 to 6 in the generator's parallel per-location arrays. Other names
 * get no label text, and a click on them shows an error title. Awake must find the UI labels,
 * generator and helper before Start's coroutine or a click uses them. The shared flag
 * Stuff.language_has_changed_mapicons makes every selector redraw its label in the new language's
 * font and text.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Mission_Selector_Infinite_ZO : MonoBehaviour
{
	public UILabel title;
	public UILabel description;
	public _Mission_Generator_ZO MG;
	public int selected_mission;
	public int i;
	public int mission_ID;
	public bool mission_selected;
	public UILabel label;
	public string title_target_type;
	public UIFont selected_font;
	public UIFont english_font;
	public UIFont korean_font;
	public UIFont japanese_font;
	public UIFont russian_font;
	public UIFont thai_font;
	public UIFont chinese_font;
	public mission_helper_video missionhelper;

	public virtual void  Awake()
	{
		title = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_mission/mission_title").GetComponent(typeof(UILabel)) as UILabel;
		description = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_mission/mission_description").GetComponent(typeof(UILabel)) as UILabel;
		MG = GameObject.Find("MISSION_GENERATOR").GetComponent(typeof(_Mission_Generator_ZO)) as _Mission_Generator_ZO;
		label = transform.Find("Label").GetComponent(typeof(UILabel)) as UILabel;
		missionhelper = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_mission").GetComponent(typeof(mission_helper_video)) as mission_helper_video;
	}

	public virtual void  Start()
	{
		StartCoroutine_Auto(Show_CurrentMission());
	}

	public virtual void  Update()
	{
		// While the flag stays set, each frame starts another run of Show_CurrentMission, and
		// every run keeps the flag set for about one more second before clearing it.
		if (Stuff.language_has_changed_mapicons)
		{
			StartCoroutine_Auto(Show_CurrentMission());
		}
	}

	/// <summary>
	/// Picks the font for the current language, waits 0.1 seconds, then writes the localized
	/// mission type for this object's location.
	/// </summary>
	public virtual IEnumerator Show_CurrentMission()
	{
		LanguageCode current_language = Language.CurrentLanguage();
				
		// Any language other than KO, JA, RU, TH or ZH falls back to the English font.
		if (current_language == LanguageCode.KO)
		{
			selected_font = korean_font;
		}
		else
		{
			if (current_language == LanguageCode.JA)
			{
				selected_font = japanese_font;
			}
			else
			{
				if (current_language == LanguageCode.RU)
				{
					selected_font = russian_font;
				}
				else
				{
					if (current_language == LanguageCode.TH)
					{
						selected_font = thai_font;
					}
					else
					{
						if (current_language == LanguageCode.ZH)
						{
							selected_font = chinese_font;
						}
						else
						{
							selected_font = english_font;
						}
					}
				}
			}
		}
		
		label.font = selected_font;
		
		yield return new WaitForSeconds(0.1f);
		
		// Names outside location_00 to location_06 match no case, so the label keeps its current
		// text.
		string object_name = name;

		switch (object_name)
		{
			case "location_00":
				LocationMissionText(0);
				break;

			case "location_01":
				LocationMissionText(1);
				break;

			case "location_02":
				LocationMissionText(2);
				break;

			case "location_03":
				LocationMissionText(3);
				break;

			case "location_04":
				LocationMissionText(4);
				break;

			case "location_05":
				LocationMissionText(5);
				break;

			case "location_06":
				LocationMissionText(6);
				break;
		}
		
		// The one-second wait leaves the flag set long enough for other components polling it to
		// redraw too; the first run to finish clears it.
		if (Stuff.language_has_changed_mapicons)
		{
			yield return new WaitForSeconds(1);
			Stuff.language_has_changed_mapicons = false;
		}
	}

	/// <summary>
	/// Maps the generator's type string for this location to a localized label. RESCUE uses the
	/// MISSIONTYPE_PROTECT key, and an unlisted type leaves the label unchanged.
	/// </summary>
	public virtual void  LocationMissionText( int location_ID  )
	{
		string mission_type = MG.type_mission[location_ID];

		switch (mission_type)
		{
			case "ATTACK":
				label.text = Language.Get("MISSIONTYPE_ATTACK");
				break;

			case "SURVIVE":
				label.text = Language.Get("MISSIONTYPE_SURVIVE");
				break;

			case "GATHER":
				label.text = Language.Get("MISSIONTYPE_GATHER");
				break;

			case "RESCUE":
				label.text = Language.Get("MISSIONTYPE_PROTECT");
				break;

			case "DEFEND":
				label.text = Language.Get("MISSIONTYPE_DEFEND");
				break;

			case "SNIPER":
				label.text = Language.Get("MISSIONTYPE_SNIPER");
				break;
		}
	}

	/// <summary>
	/// Sets the scene name and title for this location and copies the mission into Stuff. It then
	/// clamps values in Stuff before the helper panel is refreshed.
	/// </summary>
	public virtual void  OnClick()
	{
		mission_selected = false;
				
		string object_name = name;

		switch (object_name)
		{
			case "location_00":
				Stuff.location = "level_town_hood";
				// The title joins the localized location name with the mission type text that
				// LocationMissionText wrote into the label.
				title.text = Language.Get("LOCATION_HOOD") + " - " + label.text;
				// MissionVariables copies title.text into Stuff.mission_title, so the title must
				// be set before this call.
				MissionVariables(0);
				break;

			case "location_01":
				Stuff.location = "level_airport_front";
				title.text = Language.Get("LOCATION_TERMINAL") + " - " + label.text;
				MissionVariables(1);
				break;

			case "location_02":
				Stuff.location = "level_base";
				title.text = Language.Get("LOCATION_BASE") + " - " + label.text;
				MissionVariables(2);
				break;

			case "location_03":
				Stuff.location = "level_town_beachfront";
				title.text = Language.Get("LOCATION_BEACH") + " - " + label.text;
				MissionVariables(3);
				break;

			case "location_04":
				Stuff.location = "level_town_city";
				title.text = Language.Get("LOCATION_DOWNTOWN") + " - " + label.text;
				MissionVariables(4);
				break;

			case "location_05":
				Stuff.location = "level_town_supermarket";
				title.text = Language.Get("LOCATION_RUINEDTOWN") + " - " + label.text;
				MissionVariables(5);
				break;

			case "location_06":
				Stuff.location = "level_airport_back";
				title.text = Language.Get("LOCATION_AIRPORT") + " - " + label.text;
				MissionVariables(6);
				break;

			// On an unknown name Stuff keeps the previous mission's values, and the clamps below
			// still run on them.
			default:
				title.text = "Error: no mission";
				description.text = "Error: no mission";
				break;
		}
		
		Stuff.mission_decline_to = "panel_buttons";
		
		// Enemy counts outside 8 to 50 are replaced by 20, not moved to the nearest bound.
		if (Stuff.mission_type == "ATTACK")
		{
			if (Stuff.total_enemies < 8 || Stuff.total_enemies > 50)
			{
				Stuff.total_enemies = 20;
			}
		}
		
		// Times outside 60 to 240 are reset to 120.
		if (Stuff.mission_type == "SURVIVE" || Stuff.mission_type == "RESCUE")
		{
			if (Stuff.time < 60 || Stuff.time > 240)
			{
				Stuff.time = 120;
			}
		}
		
		// Sniper missions below level 20 move speed type 2 up to 3.
		if (Stuff.mission_type == "SNIPER" && Stuff.mission_level < 20 && Stuff.speed_type == 2)
		{
			Stuff.speed_type = 3;
		}
		
		// Keeps the on-screen count between 12 and 30. With the +8 added in MissionVariables, a
		// generator value of 2 gives 10, which becomes 12, and 25 gives 33, which becomes 30.
		if (Stuff.zombies_onscreen < 12)
		{
			Stuff.zombies_onscreen = 12;
		}
		
		if (Stuff.zombies_onscreen > 30)
		{
			Stuff.zombies_onscreen = 30;
		}
		
		// Called only after Stuff holds the clamped values.
		missionhelper.SetMissionHelper();
	}

	/// <summary>
	/// Copies each per-location value from the generator's parallel arrays into Stuff at the same
	/// index. Every array must have an entry at location_number.
	/// </summary>
	public virtual void  MissionVariables( int location_number  )
	{
		Stuff.mission_title = title.text;
		description.text = MG.decription_mission_all[location_number];
		// loaded_mission records the player's level at the moment the mission is loaded.
		Stuff.loaded_mission = Stuff.player_level;
		Stuff.mission_level = MG.mission_level[location_number];
		Stuff.mission_type = MG.type_mission[location_number];
		Stuff.difficulty = MG.mission_difficulty[location_number];
		Stuff.xp_reward = MG.xp_reward_mission[location_number];
		Stuff.cash_reward = MG.cash_reward_mission[location_number];
		Stuff.zombie_prespawn_amount = MG.zombie_prespawn_amount[location_number];
		// Adds 8 to the generator's on-screen count; OnClick then limits the sum to 12 to 30.
		Stuff.zombies_onscreen = MG.zombie_onscreen_mission[location_number] + 8;
		Stuff.angry_ratio = MG.zombie_angry_ratio[location_number];
		Stuff.speed_type = MG.zombie_speed_type[location_number];
		Stuff.zombie_1 = MG.zombie_1_mission[location_number];
		Stuff.zombie_2 = MG.zombie_2_mission[location_number];
		Stuff.zombie_3 = MG.zombie_3_mission[location_number];
		Stuff.zombie_4 = MG.zombie_4_mission[location_number];
		Stuff.zombie_5 = MG.zombie_5_mission[location_number];
		Stuff.zombie_6 = MG.zombie_6_mission[location_number];
		Stuff.zombie_color_1 = MG.zombie_1_color[location_number];
		Stuff.zombie_color_2 = MG.zombie_2_color[location_number];
		Stuff.zombie_color_3 = MG.zombie_3_color[location_number];
		Stuff.zombie_color_4 = MG.zombie_4_color[location_number];
		Stuff.zombie_color_5 = MG.zombie_5_color[location_number];
		Stuff.zombie_color_6 = MG.zombie_6_color[location_number];
		Stuff.total_enemies = MG.total_enemies_mission[location_number];
		// The cast to int drops any fractional part of the mission time.
		Stuff.time = (int)MG.time_mission[location_number];
		Stuff.gather_pickups_goal = MG.gather_item_amount[location_number];
		Stuff.rescue_soldier_amount = MG.soldier_rescue_amount[location_number];
		Stuff.defendtarget_sethealth = MG.defend_target_health[location_number];
		Stuff.sniper_target_distance = MG.sniper_target_distance[location_number];
	}
	public virtual void  Main()
	{
	}
}
