/*
 * Covers how a mission ends: pausing and resuming, exiting to the map, death with its three ways
 * out, and a full gather run. The constructor leaves the tutorial through its pause menu, waits
 * for the map and picks location 02, so Stuff already holds a generated mission. Each test then
 * sets any extra Stuff fields before calling Enter, which loads that mission's level. Damage is
 * sent with SendMessage as an object array holding an amount and a flag.
 */
using UnityEngine;
using Xunit;

/// <summary>Pausing, leaving, dying and reviving, and a gather mission, in a mission entered from the map.</summary>
public class MissionEndTests : Game
{
	const string Pause = Hud + "Panel_pause/";
	const string Revive = Hud + "Panel_revive/";

	public MissionEndTests()
	{
		Run("load tutorial_BZO", "click " + Hud + "Panel/Button_pause", "click " + Hud + "Panel_pause/Button_exit", "frames 15", "click " + Window + "Panel_map/location_02");
		// The mission manager outside these files starts each mission with these.
		Run("set Stuff.exit_mission false", "set Time.timeScale 1");
	}

	/// <summary>
	/// Loads the level named by Stuff.location and gives it 10 frames to set up before any checks
	/// run.
	/// </summary>
	void Enter() { Run("load " + Stuff.location, "frames 10"); }

	[Fact]
	public void PauseStopsTimeAndResumeRestartsTheClockAndSavesTheSliders()
	{
		// Read before entering, so the value saved at pause can be compared with the mission's
		// starting time.
		int missionTime = Stuff.time;
		Enter();
		// Pressing and releasing Escape across one frame pauses the game, the same as the HUD
		// button does.
		Run("frames 30", "press Escape", "frames 1", "release Escape");
		Assert.True(Stuff.paused);
		Assert.Equal(0.0001f, Time.timeScale);
		Assert.Equal(Pause.TrimEnd('/') + ": active", Commands.Show(Pause.TrimEnd('/')));
		Assert.Equal("False", Show("MusicPlayer", "AudioSource.isPlaying"));
		// Pausing writes the remaining time back into Stuff.time, one below the start here. At
		// time scale 0.0001 the timer then holds that value for 100 frames.
		int saved = Stuff.time;
		Assert.Equal(missionTime - 1, saved);
		Run("frames 100");
		Assert.Equal(saved, Commands.Object("Timer").GetComponent<timer>().time_remaining);
		// On resume, the slider value is saved to the look_pref pref and applied to aim
		// sensitivity. Time scale returns to 1 at once, but paused clears only 7 frames later.
		Run("set " + Pause + "Slider_look UISlider.sliderValue 0.8", "click " + Pause + "Button_resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(saved, Commands.Object("Timer").GetComponent<timer>().time_remaining);
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("look_pref"));
		Assert.Equal("0.8", Show("Player", "DemoFppCharaJS.aimSensitivity"));
		Assert.True(Stuff.paused);
		Run("frames 7");
		Assert.False(Stuff.paused);
		Run("click " + Hud + "Panel/Button_pause", "click " + Pause + "Button_share");
		Assert.True(Stuff.share_screenshot_pause);
		NoErrors();
	}

	[Fact]
	public void ExitSavesTheLoadoutAndReturnsToTheMap()
	{
		Enter();
		// One shot leaves 6 rounds of the 7-round clip. Exiting stores that count in weapon_ammo
		// before the map loads 12 frames later.
		Run("press Fire1", "frames 3", "release Fire1", "click " + Hud + "Panel/Button_pause", "click " + Pause + "Button_exit");
		Assert.Equal("Loading...", Label(Pause + "Label_top"));
		Assert.Equal(6, Stuff.weapon_ammo[1]);
		Run("frames 12");
		Assert.Equal("BZO_map", Application.loadedLevelName);
		Assert.True(Stuff.exit_mission);
		NoErrors();
	}

	[Fact]
	public void DeathStopsThePlayerAndTheRevivesBringItBack()
	{
		Enter();
		// 500 damage kills the player outright: walk speed drops to 0 and the camera's death
		// effect turns on.
		GameObject.Find("Player").SendMessage("ApplyDamagetoPlayer", new object[] { 500f, false });
		Run("frames 1");
		Assert.True(Commands.Object("Player").GetComponent<PlayerHealth>().dead);
		Assert.Equal("0", Show("Player", "DemoFppCharaJS.walkSpeed"));
		Assert.Equal("True", Show("Player/Weapon Camera/cam_animnode/mainCam", "DeathEffects.dead"));
		// The revive button restores full health, the camera animation and the 4.5 walk speed.
		Run("click " + Revive + "Button_revive", "frames 1");
		Assert.Equal("100", Show("Player", "PlayerHealth.health"));
		Assert.Equal("False", Show("Player/Weapon Camera/cam_animnode/mainCam", "DeathEffects.dead"));
		Assert.Equal("True", Show("Player/Weapon Camera/cam_animnode/mainCam", "Animation.isPlaying"));
		Assert.Equal("4.5", Show("Player", "DemoFppCharaJS.walkSpeed"));
		GameObject.Find("Player").SendMessage("ApplyDamagetoPlayer", new object[] { 500f, false });
		// The video revive shows as completed in the ads log. The player is alive again after 30
		// frames, and revive_player is cleared.
		Run("frames 1", "click " + Revive + "Button_revive_video");
		Assert.Contains("log: UnityAds: video shown and completed", output.ToString());
		Assert.False(Stuff.video_ad_started);
		Run("frames 30");
		Assert.False(Commands.Object("Player").GetComponent<PlayerHealth>().dead);
		Assert.False(Stuff.revive_player);
		GameObject.Find("Player").SendMessage("ApplyDamagetoPlayer", new object[] { 500f, false });
		// Giving up marks the mission failed and moves the revive panel off screen to y 1400.
		Run("click " + Revive + "Button_giveup");
		Assert.True(Stuff.mission_failed);
		Assert.Equal("1400", Show(Revive.TrimEnd('/'), "Transform.localPosition.y"));
		NoErrors();
	}

	[Fact]
	public void GatherCarriesEachPickupToTheDropOffUntilTheGoal()
	{
		// The gather settings must be in Stuff before Enter so they are in place when the level
		// loads. The drop-off then shows only food slots.
		Run("set Stuff.mission_type GATHER", "set Stuff.gather_type FOOD", "set Stuff.gather_pickups_goal 4");
		Enter();
		Assert.Equal("True", Show("Gather/DropOff/food_empty_3", "MeshRenderer.enabled"));
		Assert.Equal("Gather/DropOff/gas_empty_0: inactive", Commands.Show("Gather/DropOff/gas_empty_0"));
		// The first move stops short of the pickup, so nothing is carried yet.
		Run("move Player 10 0 20");
		Assert.False(Stuff.gather_is_carrying_pickup);
		// At (20, 0, 20) the pickup is taken: it leaves set_0, appears in the player's camera, and
		// the drop-off waypoint becomes visible.
		Run("move Player 20 0 20", "frames 1");
		Assert.True(Stuff.gather_is_carrying_pickup);
		Assert.Null(GameObject.Find("Gather/set_0/FOOD"));
		Assert.Equal("True", Show("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/food", "MeshRenderer.enabled"));
		Assert.Equal("Visible", Show("Gather/DropOff/DropOff_icon", "Waypoint.DisplayStyle"));
		// Walking to the drop-off fills slot 0, pays 300 and leaves 3 of the goal of 4.
		Run("move Player 0 0 -20", "frames 1");
		Assert.Equal("True", Show("Gather/DropOff/food_full_0", "MeshRenderer.enabled"));
		Assert.Equal("300", Show("_SuperSpawner", "Zombie_Count.level_money_earned"));
		Assert.Equal("3", Show("_SuperSpawner", "Zombie_Count.gather_pickups_left"));
		Assert.False(Stuff.mission_complete);
		Assert.NotEqual("0", Show("Gather/DropOff/food_full_0", "Transform.localEulerAngles.y"));
		Assert.NotEqual("(1.0, 1.0, 1.0)", Show("Gather/DropOff/DropOff_icon", "Transform.localScale"));
		// Each pass collects the next pickup, 6 units further along z (26, 32, 38), and delivers
		// it. The fourth delivery completes the mission.
		for (int n = 1; n < 4; n++) Run("move Player 20 0 " + (20 + 6 * n), "frames 1", "move Player 0 0 -20", "frames 1");
		Assert.True(Stuff.mission_complete);
		NoErrors();
	}
}
