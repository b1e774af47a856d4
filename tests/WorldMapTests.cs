/*
 * Checks the world map. Each pin's label names its generated mission type, and choosing a pin
 * copies that mission's data from the mission generator into Stuff. The daily video offer pays out
 * twice and then hides. Rewards are read back through Stuff's money, gold and equipment slots and
 * through the top bar labels.
 */
using UnityEngine;
using Xunit;

public class WorldMapTests : Game
{
	const string Map = Window + "Panel_map/";

	[Fact]
	public void ChoosingAPinCopiesItsGeneratedMissionIntoStuff()
	{
		Run("frames 5");
		_Mission_Generator_ZO mg = GameObject.Find("MISSION_GENERATOR").GetComponent<_Mission_Generator_ZO>();
		string[] keys = { "ATTACK", "SURVIVE", "GATHER", "PROTECT", "DEFEND", "SNIPER" };
		for (int i = 0; i < 7; i++)
		{
			// RESCUE missions use the PROTECT language key, and BOSS pins have an empty label.
			string type = mg.type_mission[i] == "RESCUE" ? "PROTECT" : mg.type_mission[i];
			Assert.Equal(type == "BOSS" ? "" : Language.Get("MISSIONTYPE_" + type), Label(Map + "location_0" + i + "/Label"));
		}
		// The test uses the first pin that is not a boss, since a boss pin has no label to compare
		// the title with.
		int pin = System.Array.FindIndex(mg.type_mission, t => t != "BOSS");
		Run("click " + Map + "location_0" + pin);
		// The pin indices map in order to these seven levels, so pin 2 is level_base.
		Assert.Equal(new[] { "level_town_hood", "level_airport_front", "level_base", "level_town_beachfront", "level_town_city", "level_town_supermarket", "level_airport_back" }[pin], Stuff.location);
		Assert.EndsWith(" - " + Label(Map + "location_0" + pin + "/Label"), Label(Window + "Panel_mission/mission_title"));
		Assert.Equal(mg.decription_mission_all[pin], Label(Window + "Panel_mission/mission_description"));
		Assert.Equal(mg.type_mission[pin], Stuff.mission_type);
		Assert.Equal(mg.xp_reward_mission[pin], Stuff.xp_reward);
		Assert.Equal(mg.zombie_3_mission[pin], Stuff.zombie_3);
		Assert.InRange(Stuff.zombies_onscreen, 12, 30);
		Assert.InRange(Stuff.time, 60, 240);
		Assert.StartsWith("pow", Stuff.mission_helper);
		Assert.False(Stuff.mission_helper_active);
		Assert.NotEqual("", Label(Window + "Panel_mission/Helper/Label"));
		// Setting language_has_changed_mapicons makes the map rewrite its pin labels within 40
		// frames and then clear the flag.
		Run("set " + Map + "location_0" + pin + "/Label UILabel.text old", "set Stuff.language_has_changed_mapicons true", "frames 40");
		Assert.NotEqual("old", Label(Map + "location_0" + pin + "/Label"));
		Assert.False(Stuff.language_has_changed_mapicons);
		NoErrors();
	}

	[Fact]
	public void DailyVideoRewardIsOfferedTwiceADayAndAddsItsPrize()
	{
		const string Video = Window + "Panel_video/";
		Run("frames 20");
		Assert.Equal("No video available right now.", Label(Video + "group_OFF/Label_description"));
		Run("set Stuff.is_videoAd_ready true", "frames 20");
		Assert.Equal(Video + "group_ON: active", Commands.Show(Video + "group_ON"));
		for (int view = 1; view <= 2; view++)
		{
			// The equipment in slots 3 to 8 is totalled before the video, so the test can tell
			// what the reward added.
			int equipment = Stuff.equip[3] + Stuff.equip[4] + Stuff.equip[5] + Stuff.equip[6] + Stuff.equip[7] + Stuff.equip[8];
			int money = Stuff.mg_player_array[10], gold = Stuff.mg_player_array[11];
			UnityAds_Control.ShowVideo();
			Run("frames 1");
			Assert.Equal("(0.0, 0.0, -45.0)", Show(Window + "Panel_video_reward", "Transform.localPosition"));
			string amount = Label(Window + "Panel_video_reward/Label_amount");
			int gained = Stuff.equip[3] + Stuff.equip[4] + Stuff.equip[5] + Stuff.equip[6] + Stuff.equip[7] + Stuff.equip[8] - equipment;
			// A blank amount label means the prize was one piece of equipment. Otherwise the
			// amount equals the money and gold gained together.
			if (amount == "") Assert.Equal(1, gained);
			else Assert.Equal(int.Parse(amount), Stuff.mg_player_array[10] - money + Stuff.mg_player_array[11] - gold);
			// Each slot e + 20 must hold the count in slot e times e + 20; for example, slot 23
			// holds 23 times slot 3.
			for (int e = 3; e <= 8; e++) Assert.Equal(Stuff.equip[e] * (e + 20), Stuff.equip[e + 20]);
			// The top bar shows the new balances one frame after the reward.
			Run("frames 1");
			Assert.Equal("" + Stuff.mg_player_array[10], Label(Window + "Panel_topbar/Label_money"));
			Assert.Equal("" + Stuff.mg_player_array[11], Label(Window + "Panel_topbar/Label_gold"));
		}
		// After two views, the offer's ON group is hidden.
		Run("frames 20");
		Assert.Equal(Video + "group_ON: inactive", Commands.Show(Video + "group_ON"));
		NoErrors();
	}
}
