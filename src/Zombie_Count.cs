/*
 * Holds state shared by every enemy through one component found on the _SuperSpawner object:
 * mission settings, running kill counters and five parallel stat tables indexed by enemy type. The
 * constructor sizes the tables to 30 entries and Awake fills indexes 0 to 29, so readers such as
 * the dog brain must look values up only after this Awake has run. Enemies read mission_type,
 * slowmo_grenade_on and mission_complete each frame and write counters back when they die, so all
 * enemies in a scene work from one set of values.
 */
using UnityEngine;
using System;

/// <summary>
/// Shared state for all zombies and dogs: mission flags, kill counters and the per-type stats tables.
/// </summary>
[Serializable]
public class Zombie_Count : MonoBehaviour
{
    /// <summary>
    /// Live enemy count; the dog brain subtracts one when a dog starts its death sequence.
    /// </summary>
    public int count;
    public int total_spawns;
    /// <summary>
    /// Raised once per dog death in Despawn; level_meleekills also rises when that death came from
    /// melee.
    /// </summary>
    public int level_kills;
    public int level_headshots;
    public int level_meleekills;
    public int level_boss_kills;
    public int boss_mission_count;
    public int level_xp;
    public int level_money_earned;
    /// <summary>
    /// Name of a scene object used as a path prefix: enemies look up its children target_area_0 to
    /// target_area_7 in DEFEND and SNIPER missions.
    /// </summary>
    public string selected_defend_target;
    /// <summary>
    /// Exclusive upper bound when picking a rescue soldier; only rolls 0 to 2 map to the three
    /// transforms below, and 0 still yields the first soldier because Random.Range(0, 0) returns 0.
    /// </summary>
    public int rescue_soldier_amount;
    public Transform rescue_soldier_1;
    public Transform rescue_soldier_2;
    public Transform rescue_soldier_3;
    /// <summary>
    /// Compared against the exact strings DEFEND, RESCUE and SNIPER; any other value gives the
    /// default chase behaviour.
    /// </summary>
    public string mission_type;
    /// <summary>
    /// Setting this makes each dog zero its own hitpoints on its next Update, sending all of them
    /// through the normal death path.
    /// </summary>
    public bool mission_complete;
    public bool mission_failed;
    public int angry_ratio;
    public int speed_type;
    public float[] hitpoints;
    public float[] damage;
    public int[] xp_earn;
    public int[] money_earn;
    public int[] weight;
    public string player_active_weapon;
    public GameObject[] random_position;
    public bool[] random_position_switch;
    public int random_position_totalsize;
    public bool prespawn_ready;
    public float boss_health;
    public float boss_current_health;
    /// <summary>
    /// Polled every frame by enemies, which slow themselves to a fifth of their speed while it is
    /// true and restore their saved speeds when it clears.
    /// </summary>
    public bool slowmo_grenade_on;
    public float defendtarget_hitpoints;
    public GameObject defend_damage_prefab;
    public AudioClip defendtarget_hit_sound;
    public bool autofire_on;
    public float zombie_distance;
    /// <summary>
    /// Latched true by the first enemy that comes within 40 units of its target; nothing here
    /// resets it.
    /// </summary>
    public bool first_zombie_alert;
    public bool gather_pickup_received_RADIO;
    public int gather_pickups_left;
    public bool runningattack_onplayer;
    public bool zombie_surround;
    public bool Tutorial_trigger_1stzombie;
    public bool Tutorial_1stzombie_dead;
    public bool Tutorial_trigger_3rdzombies;
    public bool Tutorial_3rdZombieA_dead;
    public bool Tutorial_3rdZombieB_dead;
    public bool Tutorial_trigger_4thzombie;
    public bool Tutorial_4thzombie_hurt;
    public bool Tutorial_4thzombie_dead;
    public int times_grenadebutton_clicked;

    public Zombie_Count ()
    {
        // The five stat tables share one index, the enemy type number, so all must keep the same
        // length of 30; random_position and its switches have their own size of 35.
        random_position = new GameObject[35];
        random_position_switch = new bool[35];
        hitpoints = new float[30];
        damage = new float[30];
        xp_earn = new int[30];
        money_earn = new int[30];
        weight = new int[30];
    }

    public void Awake ()
    {
        // These multipliers are floats cast to int when stored, which truncates them: 1.3, 1.2,
        // 1.5, 1.6 and 1.4 become 1, 2.5 becomes 2 and 0.8 becomes 0.
        float weight1 = 1.3f;
        float weight2 = 1.2f;
        float weight3 = 1.5f;
        float weight4 = 1.6f;
        float weight5 = 2.5f;
        float weight6 = 1.4f;
        float weight7 = 0.8f;
        // Each block of five lines sets hitpoints, damage, weight, xp and money for one type
        // index; xp and money are equal for every type here.
        hitpoints[0] = 30;
        damage[0] = 6;
        weight[0] = 1;
        xp_earn[0] = 30;
        money_earn[0] = 30;
        hitpoints[1] = 40;
        damage[1] = 7;
        weight[1] = 1;
        xp_earn[1] = 40;
        money_earn[1] = 40;
        hitpoints[2] = 60;
        damage[2] = 8;
        weight[2] = (int) weight1;
        xp_earn[2] = 50;
        money_earn[2] = 50;
        hitpoints[3] = 75;
        damage[3] = 8;
        weight[3] = (int) weight2;
        xp_earn[3] = 60;
        money_earn[3] = 60;
        hitpoints[4] = 100;
        damage[4] = 10;
        weight[4] = (int) weight3;
        xp_earn[4] = 75;
        money_earn[4] = 75;
        hitpoints[5] = 100;
        damage[5] = 10;
        weight[5] = (int) weight2;
        xp_earn[5] = 75;
        money_earn[5] = 75;
        hitpoints[6] = 150;
        damage[6] = 15;
        weight[6] = (int) weight3;
        xp_earn[6] = 85;
        money_earn[6] = 85;
        hitpoints[7] = 275;
        damage[7] = 25;
        weight[7] = (int) weight4;
        xp_earn[7] = 100;
        money_earn[7] = 100;
        hitpoints[8] = 500;
        damage[8] = 30;
        weight[8] = 3;
        xp_earn[8] = 200;
        money_earn[8] = 200;
        hitpoints[9] = 400;
        damage[9] = 40;
        weight[9] = (int) weight4;
        xp_earn[9] = 200;
        money_earn[9] = 200;
        hitpoints[10] = 700;
        damage[10] = 50;
        weight[10] = 2;
        xp_earn[10] = 300;
        money_earn[10] = 300;
        hitpoints[11] = 1000;
        damage[11] = 75;
        weight[11] = (int) weight5;
        xp_earn[11] = 500;
        money_earn[11] = 500;
        hitpoints[12] = 1000;
        damage[12] = 75;
        weight[12] = (int) weight5;
        xp_earn[12] = 500;
        money_earn[12] = 500;
        hitpoints[13] = 600;
        damage[13] = 50;
        weight[13] = (int) weight6;
        xp_earn[13] = 200;
        money_earn[13] = 200;
        hitpoints[14] = 750;
        damage[14] = 50;
        weight[14] = (int) weight6;
        xp_earn[14] = 300;
        money_earn[14] = 300;
        hitpoints[15] = 800;
        damage[15] = 50;
        weight[15] = (int) weight6;
        xp_earn[15] = 350;
        money_earn[15] = 350;
        hitpoints[16] = 200;
        damage[16] = 10;
        weight[16] = (int) weight2;
        xp_earn[16] = 75;
        money_earn[16] = 75;
        hitpoints[17] = 200;
        damage[17] = 10;
        weight[17] = (int) weight1;
        xp_earn[17] = 75;
        money_earn[17] = 75;
        hitpoints[18] = 200;
        damage[18] = 10;
        weight[18] = (int) weight2;
        xp_earn[18] = 75;
        money_earn[18] = 75;
        hitpoints[19] = 200;
        damage[19] = 10;
        weight[19] = (int) weight3;
        xp_earn[19] = 75;
        money_earn[19] = 75;
        hitpoints[20] = 100;
        damage[20] = 40;
        weight[20] = (int) weight7;
        xp_earn[20] = 75;
        money_earn[20] = 75;
        hitpoints[21] = 150;
        damage[21] = 50;
        weight[21] = (int) weight7;
        xp_earn[21] = 100;
        money_earn[21] = 100;
        hitpoints[22] = 300;
        damage[22] = 80;
        weight[22] = (int) weight7;
        xp_earn[22] = 150;
        money_earn[22] = 150;
        // Indexes 23 to 25 carry far larger values than the rest, for example 10000 or 15000
        // hitpoints against at most 1000 for every other index.
        hitpoints[23] = 10000;
        damage[23] = 75;
        weight[23] = 6;
        xp_earn[23] = 4000;
        money_earn[23] = 4000;
        hitpoints[24] = 15000;
        damage[24] = 150;
        weight[24] = 12;
        xp_earn[24] = 6000;
        money_earn[24] = 6000;
        hitpoints[25] = 15000;
        damage[25] = 150;
        weight[25] = 12;
        xp_earn[25] = 6000;
        money_earn[25] = 6000;
        hitpoints[26] = 500;
        damage[26] = 25;
        weight[26] = 2;
        xp_earn[26] = 250;
        money_earn[26] = 250;
        hitpoints[27] = 500;
        damage[27] = 25;
        weight[27] = 3;
        xp_earn[27] = 250;
        money_earn[27] = 250;
        hitpoints[28] = 1000;
        damage[28] = 25;
        weight[28] = (int) weight5;
        xp_earn[28] = 400;
        money_earn[28] = 400;
        hitpoints[29] = 250;
        damage[29] = 25;
        weight[29] = 1;
        xp_earn[29] = 25;
        money_earn[29] = 25;
    }

    /// <summary>
    /// Main has an empty body.
    /// </summary>
    public void Main ()
    {
    }
}
