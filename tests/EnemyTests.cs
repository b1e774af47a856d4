/*
 * Drives one zombie mission per test. The constructor builds on the fresh engine that Game starts:
 * it skips the tutorial to the map and picks location_02, and Enter then loads that mission's
 * scene. Tests reach enemies by object name, read their Zombie_Brain and the spawner's
 * Zombie_Count tallies, and deal damage by sending ApplyDamage to a hit zone. Frames are advanced
 * with "frames N" so that movement, dying and despawning happen between reads. Every test ends
 * with NoErrors, so a logged error fails it even when its assertions hold.
 */
using UnityEngine;
using Xunit;

/// <summary>The enemies of a mission entered from the map (an ATTACK mission unless a test says otherwise).</summary>
public class EnemyTests : Game
{
	const string Walker = "zombie_01_walker", Boss = "zombie_23_boss", Dog = "zombie_20_dog";

	public EnemyTests()
	{
		// Skipping the tutorial from its pause menu lands on the map. The 15 frames let that
		// queued level load finish before location_02 is clicked, and Enter later loads whatever
		// scene Stuff.location names.
		Run("load tutorial_BZO", "click " + Hud + "Panel/Button_pause", "click " + Hud + "Panel_pause/Button_exit", "frames 15", "click " + Window + "Panel_map/location_02");
		// The mission manager outside these files starts each mission with these.
		Run("set Stuff.exit_mission false", "set Time.timeScale 1", "set Stuff.mission_type ATTACK");
	}

	/// <summary>
	/// Loads the mission scene chosen on the map and runs three frames, so its objects exist and
	/// have started before a test reads them.
	/// </summary>
	void Enter() { Run("load " + Stuff.location, "frames 3"); }
	static Zombie_Brain Brain(string name) { return Commands.Object(name).GetComponent<Zombie_Brain>(); }
	static Zombie_Count Count() { return Commands.Object("_SuperSpawner").GetComponent<Zombie_Count>(); }
	/// <summary>
	/// Damage and the melee flag travel together as one object[] argument to the named hit zone,
	/// for example Walker + "/body" or "/head".
	/// </summary>
	static void Hit(string zone, float damage, bool melee) { GameObject.Find(zone).SendMessage("ApplyDamage", new object[] { damage, melee }); }

	/// <summary>Turns the player towards the enemy (as the player looking there) and keeps Fire1 held until it falls.</summary>
	void ShootDown(string enemy)
	{
		Run("press Fire1");
		// At most 60 rounds of 12 frames, 720 frames in all; the loop ends early once the enemy's
		// hit points reach zero or below.
		for (int i = 0; i < 60 && Brain(enemy).hitpoints > 0; i++)
		{
			Vector3 to = Commands.Object(enemy).transform.position;
			// Atan2(x, z) gives the yaw seen from the world origin, which matches because the same
			// command puts Player at 0 0 0; an enemy at (5, 0, 5) gives 45 degrees.
			Run("move Player 0 0 0 " + (Mathf.Atan2(to.x, to.z) * Mathf.Rad2Deg).ToString(System.Globalization.CultureInfo.InvariantCulture), "frames 12");
			// An empty magazine would stall the loop, so the HUD reload button is clicked whenever
			// gun1 shows zero ammo left.
			if (Commands.Object("Player/Weapon Camera/GunMotion/gun1").GetComponent<GunScript>().ammoLeft == 0) Run("click " + Hud + "Panel_weapon/Button_reload");
		}
		// Releasing Fire1 stops the firing during the frames the test runs afterwards.
		Run("release Fire1");
	}

	[Fact]
	public void ZombiesChaseThePlayerOrItsFlanksAndWanderOnceItIsDead()
	{
		Enter();
		string target = Brain(Walker).target.name;
		// The walker targets either the player or one of the two flank points.
		Assert.Contains(target, new[] { "Player", "left_target", "right_target" });
		float before = Vector3.Distance(Commands.Object(Walker).transform.position, Brain(Walker).target.position);
		Run("frames 30");
		// After 30 frames it must be more than one unit closer to whichever target it picked.
		Assert.True(Vector3.Distance(Commands.Object(Walker).transform.position, Brain(Walker).target.position) < before - 1);
		// Sends 500 damage to the player; 100 frames later the walker must have switched to a
		// point_ waypoint.
		GameObject.Find("Player").SendMessage("ApplyDamagetoPlayer", new object[] { 500f, false });
		Run("frames 100");
		Assert.StartsWith("point_", Brain(Walker).target.name);
		NoErrors();
	}

	[Fact]
	public void DefendZombiesGoForTheTargetAreasOrThePlayer()
	{
		Run("set Stuff.mission_type DEFEND");
		Enter();
		foreach (string z in new[] { Walker, "zombie_05_runner" })
			Assert.Matches("^(target_area_[0-7]|Player)$", Brain(z).target.name);
		NoErrors();
	}

	[Fact]
	public void AShotKillsTheZombieAndPaysItsRow()
	{
		Enter();
		ShootDown(Walker);
		Run("frames 2");
		Zombie_Count zc = Count();
		Zombie_Brain brain = Brain(Walker);
		Assert.True(brain.hitpoints <= 0);
		// Whether the walker dies or gets up decides which tallies apply. With an earn_factor of
		// 1, a death pays round(40 * 1.25) = 50 XP and 40 money.
		if (brain.start_dying_process)
		{
			Assert.Equal(1, zc.level_kills);
			Assert.Equal(3, zc.count);
			Assert.Equal((int)Mathf.Round(40 * brain.earn_factor * 1.25f), zc.level_xp);
			Assert.Equal((int)Mathf.Round(40 * brain.earn_factor), zc.level_money_earned);
			// The dying body stops colliding at once, and 250 frames later its object is gone from
			// the scene.
			Assert.Equal("False", Show(Walker + "/body", "BoxCollider.enabled"));
			Run("frames 250");
			Assert.Null(GameObject.Find(Walker));
		}
		else
		{
			// It may get up once: back on its feet with half its hit points.
			Run("frames 160");
			Assert.Equal(20f, brain.hitpoints);
			Assert.Equal(0, zc.level_kills);
		}
		NoErrors();
	}

	[Fact]
	public void AZombieThatGetsUpIsNoLongerDown()
	{
		Enter();
		// These two settings put the walker on the get-up path. The 40 damage below takes all 40
		// of its hit points.
		Run("set _SuperSpawner Zombie_Count.angry_ratio 1000", "set " + Walker + " Zombie_Brain.does_getup 1");
		Hit(Walker + "/body", 40f, false);
		Run("frames 160");
		Assert.Equal(20f, Brain(Walker).hitpoints);
		Assert.False(Brain(Walker).is_down);
		Assert.False(Brain(Walker).start_dying_process);
		NoErrors();
	}

	[Fact]
	public void HitZonesTakeDamageFlagHeadshotsAndKnockTheBodyBack()
	{
		Enter();
		Hit(Walker + "/body", 10f, false);
		// The walker starts at 40: a 10 body hit leaves 30, a 20 head hit leaves 20 and flags a
		// headshot, and the 60 melee head hit kills it.
		Assert.Equal(30f, Brain(Walker).hitpoints);
		Assert.False(Brain(Walker).is_headshot);
		Assert.NotEqual("(0.0, 0.0, 0.0)", Show(Walker, "ImpactReceiver_zombie.impact"));
		Hit(Walker + "/head", 20f, false);
		Assert.Equal(20f, Brain(Walker).hitpoints);
		Assert.True(Brain(Walker).is_headshot);
		Hit(Walker + "/head", 60f, true);
		Assert.True(Brain(Walker).die_from_melee);
		Run("frames 30");
		Assert.Equal(1, Count().level_headshots);
		Assert.Equal(1, Count().level_meleekills);
		// (int)(40 * 0.3f) adds 12 to the normal kill XP, so with an earn_factor of 1 the total is
		// 12 + 50 = 62.
		Assert.Equal((int)(40 * 0.3f) + (int)Mathf.Round(40 * Brain(Walker).earn_factor * 1.25f), Count().level_xp);
		Assert.NotNull(GameObject.Find("headshot_effect(Clone)"));
		NoErrors();
	}

	[Fact]
	public void TheBossReportsItsHealthAndItsDeathCompletesABossMission()
	{
		Run("set Stuff.mission_type BOSS");
		Enter();
		Assert.Equal(1000f, Count().boss_current_health);
		Assert.Equal(400, Brain(Boss).xp_earn);
		// An explosion of 1200 against the boss's 1000 health must finish it and complete the BOSS
		// mission within 20 frames.
		GameObject.Find(Boss + "/body").SendMessage("ExplosionSource", new object[] { 1200f, GameObject.Find("Player").transform });
		Run("frames 20");
		Assert.True(Count().boss_current_health <= 0);
		Assert.True(Count().mission_complete);
		Assert.Equal(1, Count().level_boss_kills);
		NoErrors();
	}

	[Fact]
	public void TheDogTakesItsRowHuntsAndDiesThroughItsHitZone()
	{
		Enter();
		Zombie_Dog_Brain dog = Commands.Object(Dog).GetComponent<Zombie_Dog_Brain>();
		// The dog's hit points and XP come from index 20 of the spawner's tables, the number in
		// zombie_20_dog's name.
		Assert.Equal(Count().hitpoints[20], dog.hitpoints);
		Assert.Equal(Count().xp_earn[20], dog.xp_earn);
		Run("frames 150");
		// After 150 frames the dog must be within 3 units of its target.
		Assert.True(Vector3.Distance(Commands.Object(Dog).transform.position, dog.target.position) < 3);
		Hit(Dog + "/body", 150f, false);
		Run("frames 30");
		Assert.Equal(1, Count().level_kills);
		Assert.True(dog.start_dying_process);
		NoErrors();
	}

	[Fact]
	public void AMeleeSwingHitsAnEnemyZoneInReach()
	{
		Enter();
		GameObject knife = Commands.Object("Player/Weapon Camera/GunMotion/gun27");
		knife.SetActive(true);
		// 50 damage is more than the walker's 40 hit points, so one swing kills it.
		knife.transform.Find("HitBox").GetComponent<HitBox>().damage = 50;
		// Two frames with Fire1 held open the knife's hit box. Only then is the walker moved to 0
		// 0 0.8 and the button released.
		Run("frames 1", "press Fire1", "frames 2");
		Assert.True(knife.GetComponent<GunScript>().hitBox);
		Run("move " + Walker + " 0 0 0.8", "release Fire1");
		Assert.True(Brain(Walker).die_from_melee);
		Assert.True(Brain(Walker).hitpoints <= 0);
		Assert.NotNull(GameObject.Find("blood_hit(Clone)"));
		// Releasing Fire1 closes the hit box again.
		Assert.False(knife.GetComponent<GunScript>().hitBox);
		NoErrors();
	}

	[Fact]
	public void ShellCasingIsPushedAndSpunEveryFrame()
	{
		Enter();
		Vector3 before = GameObject.Find("Effects/shell").transform.position;
		Run("frames 10");
		// Ten frames must push the shell along positive x and leave it with a nonzero rotation.
		Assert.True(GameObject.Find("Effects/shell").transform.position.x > before.x);
		Assert.NotEqual("(0.0, 0.0, 0.0)", Show("Effects/shell", "Transform.eulerAngles"));
		NoErrors();
	}

	[Fact]
	public void SlowMotionSlowsZombiesAndDogsToAFifthAndRecovers()
	{
		Enter();
		float walker = Commands.Object(Walker).GetComponent<NavMeshAgent>().speed;
		Run("set _SuperSpawner Zombie_Count.slowmo_grenade_on true", "frames 1");
		// Speeds are compared to three decimal places: the walker's own speed times 0.2, and the
		// dog's base speed of 8 times 0.2, which is 1.6.
		Assert.Equal(walker * 0.2f, Commands.Object(Walker).GetComponent<NavMeshAgent>().speed, 3);
		Assert.Equal("0.2", Show(Walker, "Animator.speed"));
		Assert.Equal(8f * 0.2f, Commands.Object(Dog).GetComponent<NavMeshAgent>().speed, 3);
		Run("set _SuperSpawner Zombie_Count.slowmo_grenade_on false", "frames 1");
		// Turning the flag off restores the walker's original speed after one frame.
		Assert.Equal(walker, Commands.Object(Walker).GetComponent<NavMeshAgent>().speed, 3);
		NoErrors();
	}
}
