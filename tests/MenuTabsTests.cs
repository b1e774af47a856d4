/*
 * Checks the map screen's menus on the BZO_map scene that Game starts by default: the store and
 * bank tabs, the stats panel, the level-up panels, the map's lock signs, the top bar and the quit
 * sequence. Most tests set Stuff fields directly or click debug-panel buttons. They then reload
 * BZO_map or run frames so the menu scripts pick the values up. Results are read from transform
 * positions and scales, sprite and label text, active states, Stuff fields and the captured
 * console output. The stubbed Application.Quit and the score submissions leave log lines in that
 * output.
 */
using UnityEngine;
using Xunit;

public class MenuTabsTests : Game
{
	const string Stats = Window + "Panel_stats/";

	[Fact]
	public void TabsSetTheCurrentTabAndTheBackTarget()
	{
		// Each row gives the button clicked, the expected Stuff.current_button and the expected
		// Stuff.store_back_button. Rows run in order on one screen, so a row can depend on earlier
		// clicks; for example, the store bank row expects buttontop_equipment left by the row
		// before it.
		string[,] tabs = {
			{ "Panel_buttons/Button_bank", "button_bank", "Panel_buttons" },
			{ "Panel_buttons/Button_store", "buttontop_handguns", "Panel_buttons" },
			{ "Panel_store/Button_guns", "buttontop_smallguns", "Panel_buttons_guns" },
			{ "Panel_store/Button_armor", "buttontop_armor", "Panel_buttons_armor" },
			{ "Panel_store/Button_boosttech", "buttontop_tech", "Panel_buttons_boosttech" },
			{ "Panel_store/Button_equipment", "buttontop_equipment", "Panel_store_equipment" },
			{ "Panel_store/Button_bank", "buttontop_equipment", "Panel_store" },
			{ "Panel_mission/Button_store", "button_guns", "Panel_mission" },
		};
		for (int i = 0; i < tabs.GetLength(0); i++)
		{
			Run("click " + Window + tabs[i, 0]);
			Assert.Equal(tabs[i, 1], Stuff.current_button);
			Assert.Equal(tabs[i, 2], Stuff.store_back_button);
		}
		Run("click " + Window + "Panel_buttons/Button_stats", "frames 1");
		Assert.Equal(Stats + "UIPanel_stats: active", Commands.Show(Stats + "UIPanel_stats"));
		// The open tab's background is 80 high and the others are 50.
		Assert.Equal("80", Show(Stats + "button_stats/Background", "Transform.localScale.y"));
		Run("click " + Stats + "button_achievements");
		Assert.Equal(Stats + "UIPanel_achievements: active", Commands.Show(Stats + "UIPanel_achievements"));
		Assert.Equal(Stats + "UIPanel_stats: inactive", Commands.Show(Stats + "UIPanel_stats"));
		Run("click " + Stats + "button_missionlog");
		Assert.Equal(Stats + "UIPanel_achievements: inactive", Commands.Show(Stats + "UIPanel_achievements"));
		Assert.Equal("50", Show(Stats + "button_achievements/Background", "Transform.localScale.y"));
		// Opening the mission log clears Stuff.check_missions.
		Assert.False(Stuff.check_missions);
		NoErrors();
	}

	[Fact]
	public void StatsFillWhenThePanelOpens()
	{
		// 3 * 17 + 48 is 99; with that value in equip[55], the kills label is expected to read 3.
		Stuff.equip[55] = 3 * 17 + 48;
		// One add-xp click gives 3000 XP, still level 1; the ten frames let the panel fill.
		Run("click " + Window + "Panel_debug/Button_addxp", "click " + Window + "Panel_buttons/Button_stats", "frames 10");
		Assert.Equal("1", Label(Stats + "UIPanel_stats/Label_level"));
		Assert.Equal("3000", Label(Stats + "UIPanel_stats/Label_xp"));
		Assert.Equal("3", Label(Stats + "UIPanel_stats/Label_kills"));
		Assert.Equal("0", Label(Stats + "UIPanel_stats/Label_melee_kills"));
		NoErrors();
	}

	/// <summary>
	/// Sets the flags the map reads when it loads, which is why every caller reloads BZO_map
	/// afterwards.
	/// </summary>
	static void LevelUp(int level, bool newPricing)
	{
		Stuff.is_levelup = true;
		Stuff.player_level = level;
		Stuff.new_pricing = newPricing;
	}

	[Fact]
	public void LevelUpShowsTheLevelsUnlocksAndPushesTheMenuAway()
	{
		LevelUp(15, false);
		Run("load BZO_map", "frames 10");
		// The level-up panel is brought to z -10 and the main buttons are pushed to x -1400. At
		// level 15 two unlock icons show while the third button is hidden.
		Assert.Equal("(0.0, 0.0, -10.0)", Show(Window + "Panel_levelup", "Transform.localPosition"));
		Assert.Equal("Level 15", Label(Window + "Panel_levelup/Label_title"));
		Assert.Equal("sho7", Show(Window + "Panel_levelup/button1/Image", "UISprite.spriteName"));
		Assert.Equal("hel7", Show(Window + "Panel_levelup/button2/Image", "UISprite.spriteName"));
		Assert.Equal(Window + "Panel_levelup/button3: inactive", Commands.Show(Window + "Panel_levelup/button3"));
		Assert.Equal("-1400", Show(Window + "Panel_buttons", "Transform.localPosition.x"));
		NoErrors();
	}

	[Fact]
	public void NewPricingLevelUpShowsItsGunAndPaysGoldOncePerLevel()
	{
		LevelUp(3, true);
		Run("load BZO_map", "frames 10");
		Assert.Equal("gun3", Show(Window + "Panel_levelup_gun/button1/Image", "UISprite.spriteName"));
		// Reaching level 3 under new pricing pays 3 gold and plays the reward sound. Loading the
		// map again leaves the gold at 3, so the reward is paid only once.
		Assert.Equal("3", Label(Window + "Panel_topbar/Label_gold"));
		Assert.Equal("True", Show(Window + "Panel_levelup_gun/Button_reward", "AudioSource.isPlaying"));
		Run("load BZO_map", "frames 10");
		Assert.Equal("3", Label(Window + "Panel_topbar/Label_gold"));
		Run("click " + Window + "Panel_levelup_gun/button1");
		// Clicking the gun scrolls the small-guns list, leaving the panel at y 307.5, the clip
		// centre at -380 and the spring target at 307.5, while the store animates in. The item is
		// selected one frame later.
		Assert.Equal("307.5", Show(Window + "Panel_store_guns/UIPanel_store_window/UIPanel_smallguns", "Transform.localPosition.y"));
		Assert.Equal("-380", Show(Window + "Panel_store_guns/UIPanel_store_window/UIPanel_smallguns", "UIPanel.clipRange.y"));
		Assert.Equal("307.5", Show(Window + "Panel_store_guns/UIPanel_store_window/UIPanel_smallguns", "SpringPanel.target.y"));
		Assert.Equal("True", Show(Window + "Panel_store_guns", "Animation.isPlaying"));
		Run("frames 1");
		Assert.Equal("gun3", Stuff.selected_item);
		NoErrors();
	}

	[Fact]
	public void ClosingTheLevelUpStarsTheNewLocationOnce()
	{
		LevelUp(10, true);
		Run("load BZO_map", "frames 10", "click " + Window + "Panel_levelup/Button_close", "frames 10");
		Assert.False(Stuff.is_levelup);
		// Closing the level-up clears is_levelup, sets equip[58] to 55 and spawns the star
		// animation.
		Assert.Equal(55, Stuff.equip[58]);
		Assert.NotNull(GameObject.Find("staranim(Clone)"));
		// With the level set back to 4, a second close brings the replays panel to z -20 with its
		// unlock note hidden.
		Stuff.player_level = 4;
		Run("click " + Window + "Panel_levelup/Button_close");
		Assert.Equal("(0.0, 0.0, -20.0)", Show(Window + "Panel_replays", "Transform.localPosition"));
		Assert.Equal(Window + "Panel_replays/Label_unlocknote: inactive", Commands.Show(Window + "Panel_replays/Label_unlocknote"));
		NoErrors();
	}

	[Fact]
	public void LockSignsHideFromXp49500()
	{
		Assert.Equal(Window + "Panel_map/lock_sign_1: active", Commands.Show(Window + "Panel_map/lock_sign_1"));
		// 17 clicks of 3000 XP give 51000, past 49500, where 16 would give only 48000. The first
		// lock sign is checked before any XP is added.
		for (int i = 0; i < 17; i++) Run("click " + Window + "Panel_debug/Button_addxp");
		Run("load BZO_map");
		Assert.Equal(Window + "Panel_map/lock_sign_4: inactive", Commands.Show(Window + "Panel_map/lock_sign_4"));
		NoErrors();
	}

	[Fact]
	public void DateCloudSyncNoticeAndBlocker()
	{
		Run("frames 1", "set Stuff.cloud_sync_notice true", "frames 8");
		// The date label uses the local clock in month/day/year form, and the sync notice is gone
		// within 300 frames.
		Assert.Equal(System.DateTime.Now.ToString("MM/dd/yyyy"), Label(Window + "Panel_topbar/Label_date"));
		Assert.Contains("synced", Label(Window + "Panel_topbar/Button_cloudsync/Label"));
		Run("frames 300");
		Assert.Equal(Window + "Panel_topbar/Button_cloudsync: inactive", Commands.Show(Window + "Panel_topbar/Button_cloudsync"));
		// A blocker moved on screen stays at x 0 through 35 frames and is back at -2000 two frames
		// later.
		Run("move " + Window + "blocker 0 0 0", "frames 35");
		Assert.Equal("0", Show(Window + "blocker", "Transform.localPosition.x"));
		Run("frames 2");
		Assert.Equal("-2000", Show(Window + "blocker", "Transform.localPosition.x"));
		NoErrors();
	}

	[Fact]
	public void QuitHidesTheScreenFadesTheMusicAndSubmitsScoresOnce()
	{
		Run("click " + Window + "Panel_debug/Button_addxp", "set Stuff.GPGS_loggedin true", "set Stuff.can_exit_safely true", "frames 10");
		// With one add-xp click and the logged-in flag set, only the XP score of 3000 is
		// submitted, and nothing goes to the kills board.
		Assert.Contains("log: GPGS: score 3000 submitted to YOUR_LEADERBOARD_ID_XP", output.ToString());
		Assert.DoesNotContain("YOUR_LEADERBOARD_ID_KILLS", output.ToString());
		Run("set Stuff.exitbutton_pushed true", "frames 20");
		Assert.Equal(Window + "Panel_exit/Button_exit: inactive", Commands.Show(Window + "Panel_exit/Button_exit"));
		// Twenty frames into the quit, the exit button is hidden and the music has faded below
		// full volume.
		Assert.True(float.Parse(Show("MusicPlayer", "AudioSource.volume"), System.Globalization.CultureInfo.InvariantCulture) < 1f);
		Run("frames 40");
		// Forty frames later Application.Quit has been logged, and the XP score still appears only
		// once in the output.
		Assert.Contains("log: Application.Quit", output.ToString());
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString(), "YOUR_LEADERBOARD_ID_XP"));
		NoErrors();
	}

	[Fact]
	public void QuitWithoutAMusicPlayerStillQuits()
	{
		// With MusicPlayer deactivated there is no music to fade, yet the quit still reaches
		// Application.Quit within 60 frames.
		Run("set MusicPlayer GameObject.active false", "set Stuff.can_exit_safely true", "set Stuff.exitbutton_pushed true", "frames 60");
		Assert.Contains("log: Application.Quit", output.ToString());
		NoErrors();
	}
}
