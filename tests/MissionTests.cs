/*
 * Checks what a running mission does with the loadout and HUD: arming the guns, loading tips, walk
 * speed, firing, buying ammo, knockback and the countdown. The constructor reaches a chosen map
 * pin in the same way as MissionEndTests. Each test changes Stuff or presses input before or after
 * Enter loads the level. Gun fetches the GunScript of the object named gun plus the given number
 * under the weapon camera's GunMotion.
 */
using UnityEngine;
using Xunit;

/// <summary>A mission entered as the game does it: tutorial skipped, a pin chosen on the map, its level loaded.</summary>
public class MissionTests : Game
{
	const string Reload = Hud + "Panel_weapon/Button_reload/";
	const string Guns = "Player/Weapon Camera/GunMotion/";

	public MissionTests()
	{
		Run("load tutorial_BZO", "click " + Hud + "Panel/Button_pause", "click " + Hud + "Panel_pause/Button_exit", "frames 15", "click " + Window + "Panel_map/location_02");
		// The mission manager outside these files starts each mission with these.
		Run("set Stuff.exit_mission false", "set Time.timeScale 1");
	}

	void Enter() { Run("load " + Stuff.location, "frames 10"); }
	static GunScript Gun(int id) { return Commands.Object(Guns + "gun" + id).GetComponent<GunScript>(); }

	[Fact]
	public void EnteringAMissionArmsThePlayerFromTheLoadoutAndSavesAtTheEnd()
	{
		// The helper must be set before Enter, so this mission runs with an active pow1 helper.
		Stuff.mission_helper = "pow1";
		Run("set Stuff.mission_helper_active true");
		Enter();
		Assert.Equal("level_base", Application.loadedLevelName);
		Assert.Equal(Guns + "gun1: active", Commands.Show(Guns + "gun1"));
		Assert.Equal(Guns + "gun2: inactive", Commands.Show(Guns + "gun2"));
		// Gun 1 starts with a full clip of 7, no spare rounds and damage 15, and the player's max
		// health is 150.
		Assert.Equal(7, Gun(1).ammoLeft);
		Assert.Equal(7, Gun(1).ammoPerClip);
		Assert.Equal(15f, Gun(1).damage);
		Assert.Equal("150", Show("Player", "PlayerHealth.maxHealth"));
		Assert.True(Stuff.only_used_oneweapon);
		Assert.Equal("300", Show(Hud + "Panel_weapon/Button_next_gun", "Transform.localPosition.x"));
		// After one shot, the level is marked done; one frame later the remaining 6 rounds are
		// saved into weapon_ammo[1].
		Run("press Fire1", "frames 2", "release Fire1", "set Stuff.level_done_playing true", "frames 1");
		Assert.Equal(6, Stuff.weapon_ammo[1]);
		NoErrors();
	}

	[Fact]
	public void TheLoadingTipIsFilledAtMainAndDrawnForTheMissionBeingPlayed()
	{
		const string Tip = Hud + "Panel_loading/Label_tip";
		Stuff.mission_type = "RESCUE";
		Enter();
		// The attack tip list is filled from the TIP_ATTACK_0 and TIP_ATTACK_1 language keys, even
		// though this mission is RESCUE.
		Assert.Equal("[" + Language.Get("TIP_ATTACK_0") + ", " + Language.Get("TIP_ATTACK_1") + "]", Show(Tip, "tip_selector.attack_tips"));
		tip_selector tips = Commands.Object(Tip).GetComponent<tip_selector>();
		// The label must hold a tip from the pool its tier picks: 0 for general tips, 1 for
		// reminders, and any other value for the rescue tips that match this mission type.
		string[] pool = tips.tier_selection == 0 ? tips.general_tips : tips.tier_selection == 1 ? tips.reminders : tips.rescue_tips;
		Assert.Contains(Label(Tip), pool);
		Assert.All(tips.reminders, Assert.NotNull);
		NoErrors();
	}

	[Fact]
	public void WeaponHudShowsTheSelectedGunAndSlowsTheWalkByItsWeight()
	{
		Enter();
		Assert.Equal("7/0", Label(Reload + "Label_ammo"));
		Assert.Equal("gun1", Show(Reload + "weapon_icon", "UISprite.spriteName"));
		// The script's walk speed and the motor's forward speed both equal 4.5 reduced by the
		// gun's weight taken as a percentage, checked to 3 decimal places.
		Assert.Equal(4.5f * (1 - itemDB.weight[1] / 100), Commands.Object("Player").GetComponent<DemoFppCharaJS>().walkSpeed, 3);
		Assert.Equal(4.5f * (1 - itemDB.weight[1] / 100), Commands.Object("Player").GetComponent<CharacterMotor>().movement.maxForwardSpeed, 3);
		NoErrors();
	}

	[Fact]
	public void HeldFireShootsOneRoundPerFireRateAndAnEmptyClipReloads()
	{
		Enter();
		// The first round leaves within 2 frames and the next one 12 frames later. Seventy more
		// frames empty the 7-round clip.
		Run("press Fire1", "frames 2");
		Assert.Equal("6/0", Label(Reload + "Label_ammo"));
		Run("frames 12");
		Assert.Equal("5/0", Label(Reload + "Label_ammo"));
		Run("frames 70", "release Fire1", "frames 1");
		Assert.Equal("0/0", Label(Reload + "Label_ammo"));
		// Once the clip is empty, giving the gun spare clips makes it reload on its own within 70
		// frames.
		Gun(1).clips = 10;
		Run("frames 70");
		Assert.Equal("7/3", Label(Reload + "Label_ammo"));
		NoErrors();
	}

	[Fact]
	public void BuyingAmmoInAMissionAddsAClipAndIsRefusedWhilePaused()
	{
		Enter();
		// While the game is paused the reload button does nothing, so the count stays at 7/0.
		Run("click " + Hud + "Panel/Button_pause", "click " + Hud + "Panel_weapon/Button_reload");
		Assert.Equal("7/0", Label(Reload + "Label_ammo"));
		// After unpausing, the click adds a clip at no cost, shown as "-0" beside the money
		// sprite. The cost label clears after 20 frames.
		Run("click " + Hud + "Panel/Button_pause", "frames 10", "click " + Hud + "Panel_weapon/Button_reload");
		Assert.Equal("-0", Label(Reload + "Label_buyammo"));
		Assert.Equal(Reload + "sprite_money: active", Commands.Show(Reload + "sprite_money"));
		Assert.Equal("7/7", Label(Reload + "Label_ammo"));
		Run("frames 20");
		Assert.Equal("", Label(Reload + "Label_buyammo"));
		NoErrors();
	}

	[Fact]
	public void KnockbackPushesThePlayerAndFadesOut()
	{
		Enter();
		// With force -20, an impact along -z moves the player past z 0.5 in one frame. Within 60
		// frames the impact decays to zero and the player stays below z 5.
		Run("set Player ImpactReceiver.force -20");
		GameObject.Find("Player").SendMessage("AddImpact", new Vector3(0, 0, -1));
		Run("frames 1");
		float z = GameObject.Find("Player").transform.position.z;
		Assert.True(z > 0.5f);
		Run("frames 60");
		Assert.Equal("(0.0, 0.0, 0.0)", Show("Player", "ImpactReceiver.impact"));
		Assert.True(GameObject.Find("Player").transform.position.z < 5f);
		NoErrors();
	}

	[Fact]
	public void CountdownRunsFromTheMissionTimeAndHidesPauseAtTheEnd()
	{
		// A 3 second mission shows 3s, then 2s after 30 frames. By the end the pause button is
		// hidden, and the timer label empties later.
		Run("set Stuff.time 3");
		Enter();
		Assert.Equal(":  3s", Label(Hud + "Panel/Label_timer"));
		Run("frames 30");
		Assert.Equal(":  2s", Label(Hud + "Panel/Label_timer"));
		Run("frames 30");
		Assert.Equal(Hud + "Panel/Button_pause: inactive", Commands.Show(Hud + "Panel/Button_pause"));
		Run("frames 90");
		Assert.Equal("", Label(Hud + "Panel/Label_timer"));
		NoErrors();
	}
}
