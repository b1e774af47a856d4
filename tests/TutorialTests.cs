/*
 * Plays through the tutorial scene, which the base constructor loads, by advancing frames, moving
 * the player and setting trigger flags at the right moments. Zombie and Count fetch a tutorial
 * zombie's brain and the spawner's counter, so tests can read hit points, kill counts and tutorial
 * flags. ShootDown aims and fires until a zombie falls, and buys ammo whenever the clip and the
 * spares are both empty.
 */
using UnityEngine;
using Xunit;

/// <summary>The tutorial level, started as the example starts a scene; trigger volumes are given with set.</summary>
public class TutorialTests : Game
{
	const string Panel = Hud + "Panel/";
	const string Ammo = Hud + "Panel_weapon/Button_reload/Label_ammo";

	public TutorialTests() : base("tutorial_BZO") { }

	static Zombie_Brain_Tutorial Zombie(int n) { return Commands.Object("zombie_" + n).GetComponent<Zombie_Brain_Tutorial>(); }
	static Zombie_Count Count() { return Commands.Object("_SuperSpawner").GetComponent<Zombie_Count>(); }

	/// <summary>Turns the player towards the zombie and holds Fire1, buying ammo when empty, until it falls.</summary>
	void ShootDown(int n)
	{
		Run("press Fire1");
		// The loop runs at most 80 rounds of 12 frames, about 960 frames, so a zombie that never
		// falls ends the loop instead of hanging the test.
		for (int i = 0; i < 80 && Zombie(n).hitpoints > 0; i++)
		{
			Vector3 me = GameObject.Find("Player").transform.position, to = Commands.Object("zombie_" + n).transform.position - me;
			// Atan2(x, z) gives the yaw measured from +z towards +x, so a zombie at offset (1, 0,
			// 1) gives 45 degrees. The player's position is kept and only the heading changes.
			Run("move Player " + F(me.x) + " 0 " + F(me.z) + " " + F(Mathf.Atan2(to.x, to.z) * Mathf.Rad2Deg), "frames 12");
			// "0/0" means no rounds in the clip and no spares, which is when the reload button
			// buys more.
			if (Label(Ammo) == "0/0") Run("click " + Hud + "Panel_weapon/Button_reload");
		}
		Run("release Fire1");
	}
	/// <summary>
	/// Invariant culture keeps a dot as the decimal separator, so the move command text has the
	/// same form on any locale.
	/// </summary>
	static string F(float v) { return v.ToString(System.Globalization.CultureInfo.InvariantCulture); }

	[Fact]
	public void TheTutorialRunsItsStepsToTheStarterGearAndTheMap()
	{
		// By frame 200 the tutorial is at the medkit step with the player at 25 health; setting
		// health to 100 moves it on.
		Run("frames 200");
		Assert.Equal("Use the medkit to heal.", Label(Panel + "Subtitle"));
		Assert.Equal("4.5", Show("Player", "DemoFppCharaJS.walkSpeed"));
		Assert.Equal(25f, Commands.Object("Player").GetComponent<PlayerHealth>().health);
		Run("set Player PlayerHealth.health 100", "frames 250");
		Assert.Equal("Drag on the right to look around.", Label(Panel + "Subtitle"));
		// Standing at (-48.5, 0, 82.5) facing 5 degrees brings up the left screen hint. Stepping
		// to z 86 reaches the fire prompt, with gun1 in weapons[1].
		Run("move Player -48.5 0 82.5 5", "frames 150");
		Assert.Equal(Panel + "leftscreen: active", Commands.Show(Panel + "leftscreen"));
		Run("move Player -48.5 0 86 0", "frames 250");
		Assert.Equal("Tap this button to fire.", Label(Panel + "Subtitle"));
		Assert.Same(Commands.Object("Player/Weapon Camera/GunMotion/gun1"), Commands.Object("Player/Weapon Camera").GetComponent<PlayerWeapons>().weapons[1]);
		ShootDown(1);
		Run("frames 300");
		// After the first kill, the reload button has moved up to y -60 for the next step.
		Assert.Equal("-60", Show(Hud + "Panel_weapon/Button_reload", "Transform.localPosition.y"));
		// Each trigger flag is set only after the step before it has had its frames. The kill
		// counter reads 1/4 after the first zombie.
		Run("click " + Hud + "Panel_weapon/Button_reload", "frames 300", "set Stuff.Tutorial_trigger_1stzombie true", "frames 200");
		Assert.Equal("1/4", Label(Panel + "zombie_killcount/Label"));
		// The second and third triggers wake zombies 2 and 3, which are then shot, bringing the
		// count to 3/4.
		Run("set Stuff.Tutorial_trigger_2nd true", "frames 300", "set Stuff.Tutorial_trigger_3rd true", "frames 200");
		ShootDown(2);
		ShootDown(3);
		Run("frames 200");
		Assert.Equal("3/4", Label(Panel + "zombie_killcount/Label"));
		// The fourth trigger shows the grenade button. Recording one click leads to the retry
		// subtitle, with one grenade in equip[5].
		Run("set Stuff.Tutorial_trigger_4th true", "frames 200");
		Assert.Equal(Panel + "Button_grenade: active", Commands.Show(Panel + "Button_grenade"));
		Assert.True(Count().Tutorial_trigger_4thzombie);
		Run("set _SuperSpawner Zombie_Count.times_grenadebutton_clicked 1", "frames 170");
		Assert.Equal("Try another grenade.", Label(Panel + "Subtitle"));
		Assert.Equal(1, Stuff.equip[5]);
		// An explosion of 500 at zombie 4 ends the fighting. The tutorial then gives out gun1 and
		// 3 of equip[3], and loads the map 60 frames later.
		GameObject.Find("zombie_4/body").SendMessage("ExplosionSource", new object[] { 500f, GameObject.Find("Player").transform });
		Run("frames 250");
		Assert.Equal("gun1", Stuff.weapons_equipped[0]);
		Assert.Equal(3, Stuff.equip[3]);
		Run("frames 60");
		Assert.Equal("BZO_map", Application.loadedLevelName);
		NoErrors();
	}

	[Fact]
	public void TutorialZombiesWakeOnTheirTriggerHurtWithTheirHandsAndCountTheirDeaths()
	{
		Run("frames 60");
		// Zombie 1 stays in place for 30 frames, until its trigger flag is set on the spawner.
		Vector3 start = Commands.Object("zombie_1").transform.position;
		Run("frames 30");
		Assert.Equal(start, Commands.Object("zombie_1").transform.position);
		Run("set _SuperSpawner Zombie_Count.Tutorial_trigger_1stzombie true", "frames 60");
		Assert.NotEqual(start, Commands.Object("zombie_1").transform.position);
		// Putting the zombie next to the player in its attack state for 3 frames deals 10 damage
		// and pushes the player back below z 82.5.
		Run("set Player PlayerHealth.health 100", "move zombie_1 -48.5 0 83.4", "set zombie_1 Animator.currentState \"Base Layer.Attack_A_0\"", "frames 3");
		Assert.Equal(90f, Commands.Object("Player").GetComponent<PlayerHealth>().health);
		Assert.True(GameObject.Find("Player").transform.position.z < 82.5f);
		// A second hit needs the zombie to leave the attack state and enter it again; the hit
		// takes health from 90 to 80.
		Run("set zombie_1 Animator.currentState \"Base Layer.walk\"", "frames 1", "move Player -48.5 0 82.5", "set zombie_1 Animator.currentState \"Base Layer.Attack_A_0\"", "frames 3");
		Assert.Equal(80f, Commands.Object("Player").GetComponent<PlayerHealth>().health);
		Run("set zombie_1 Animator.currentState \"Base Layer.walk\"");
		// A hit to the head marks a headshot, and 30 head damage leaves 40 hit points. Fifty more
		// damage to the body then kills the zombie, which counts as the first tutorial kill.
		GameObject.Find("zombie_1/head").SendMessage("ApplyDamage", new object[] { 30f, false });
		Assert.Equal(40f, Zombie(1).hitpoints);
		Assert.True(Zombie(1).is_headshot);
		GameObject.Find("zombie_1/body").SendMessage("ApplyDamage", new object[] { 50f, false });
		Run("frames 2");
		Assert.True(Count().Tutorial_1stzombie_dead);
		Assert.Equal(1, Count().level_kills);
		NoErrors();
	}

	[Fact]
	public void OutOfAmmoBuysForFreeWithAutoBuyOrClicksWithout()
	{
		// Ninety frames of fire empty the tutorial gun, and the empty state plays a sound on the
		// ammo label.
		Run("frames 10", "press Fire1", "frames 90", "release Fire1", "frames 40");
		Assert.Equal("0/0", Label(Ammo));
		Assert.True(Stuff.out_of_ammo);
		Assert.Equal("True", Show(Ammo, "AudioSource.isPlaying"));
		// With auto buy on, the button pulses at 1.05 scale, shows a cost of -0 and refills the
		// clip to 7/0 without setting Tutorial_boughtammo. Only a manual click sets that flag and
		// adds spares, giving 7/7.
		Run("set Stuff.auto_buyammo true", "frames 8");
		Assert.Equal("-0", Label(Hud + "Panel_weapon/Button_reload/Label_buyammo"));
		Assert.Equal("1.05", Show(Hud + "Panel_weapon/Button_reload", "Transform.localScale.x"));
		Run("frames 70");
		Assert.Equal("7/0", Label(Ammo));
		Assert.Equal("1", Show(Hud + "Panel_weapon/Button_reload", "Transform.localScale.x"));
		Assert.False(Stuff.Tutorial_boughtammo);
		Run("click " + Hud + "Panel_weapon/Button_reload");
		Assert.True(Stuff.Tutorial_boughtammo);
		Assert.Equal("7/7", Label(Ammo));
		NoErrors();
	}

	[Fact]
	public void TutorialHudShowsTheGunWithItsFixedIconSize()
	{
		Run("frames 5");
		Assert.Equal("7/0", Label(Ammo));
		Assert.Equal("gun1", Show(Hud + "Panel_weapon/Button_reload/weapon_icon", "UISprite.spriteName"));
		// The tutorial shows the weapon icon at a fixed 80 by 50 scale.
		Assert.Equal("(80.0, 50.0, 0.0)", Show(Hud + "Panel_weapon/Button_reload/weapon_icon", "Transform.localScale"));
		NoErrors();
	}

	[Fact]
	public void PauseResumeAndSkip()
	{
		// Pausing sets the time scale to 0.0001. After resume, it takes 7 frames to clear paused
		// and hide the panel.
		Run("frames 5", "click " + Panel + "Button_pause");
		Assert.True(Stuff.paused);
		Assert.Equal(0.0001f, Time.timeScale);
		Run("click " + Hud + "Panel_pause/Button_resume", "frames 7");
		Assert.False(Stuff.paused);
		Assert.Equal(Hud + "Panel_pause: inactive", Commands.Show(Hud + "Panel_pause"));
		Run("press Escape", "frames 1", "release Escape");
		Assert.True(Stuff.paused);
		// Exiting from the tutorial's pause menu marks the tutorial complete, equips equ3 in tech
		// slot 15 and loads the map after 12 frames. Here the loading text appears on Label_bot.
		Run("click " + Hud + "Panel_pause/Button_exit");
		Assert.Equal("Loading...", Label(Hud + "Panel_pause/Label_bot"));
		Run("frames 12");
		Assert.True(Stuff.tutorial_complete);
		Assert.Equal("equ3", Stuff.tech_slot_equipped[15]);
		Assert.Equal("BZO_map", Application.loadedLevelName);
		NoErrors();
	}
}
