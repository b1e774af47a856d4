using UnityEngine;

/// <summary>
/// Generates one mission for each of the seven map locations (index 0 to 6) at Awake, before the
/// map pins (Mission_Selector_Infinite_ZO) read them: the type, its description, a level and
/// difficulty around the player's level, rewards that grow with both, the zombie mix, and the
/// type's own goal in the ranges the pins clamp to.
/// </summary>
[System.Serializable]
public class _Mission_Generator_ZO : MonoBehaviour
{
	public string[] type_mission = new string[7];
	public string[] decription_mission_all = new string[7];
	public int[] mission_level = new int[7];
	public int[] mission_difficulty = new int[7];
	public int[] xp_reward_mission = new int[7];
	public int[] cash_reward_mission = new int[7];
	public int[] zombie_prespawn_amount = new int[7];
	public int[] zombie_onscreen_mission = new int[7];
	public int[] zombie_angry_ratio = new int[7];
	public int[] zombie_speed_type = new int[7];
	public int[] zombie_1_mission = new int[7];
	public int[] zombie_2_mission = new int[7];
	public int[] zombie_3_mission = new int[7];
	public int[] zombie_4_mission = new int[7];
	public int[] zombie_5_mission = new int[7];
	public int[] zombie_6_mission = new int[7];
	public int[] zombie_1_color = new int[7];
	public int[] zombie_2_color = new int[7];
	public int[] zombie_3_color = new int[7];
	public int[] zombie_4_color = new int[7];
	public int[] zombie_5_color = new int[7];
	public int[] zombie_6_color = new int[7];
	public int[] total_enemies_mission = new int[7];
	public float[] time_mission = new float[7];
	public int[] gather_item_amount = new int[7];
	public int[] soldier_rescue_amount = new int[7];
	public int[] defend_target_health = new int[7];
	public int[] sniper_target_distance = new int[7];
	public static readonly string[] mission_types = { "ATTACK", "SURVIVE", "GATHER", "RESCUE", "DEFEND", "SNIPER", "BOSS" };

	public virtual void Awake()
	{
		for (int i = 0; i < 7; i++) GenerateMission(i);
	}

	public virtual void GenerateMission(int i)
	{
		string type = mission_types[Random.Range(0, mission_types.Length)];
		type_mission[i] = type;
		mission_level[i] = Mathf.Max(1, Stuff.player_level + Random.Range(-1, 3));
		mission_difficulty[i] = Random.Range(1, 4);
		xp_reward_mission[i] = 100 * mission_level[i] * mission_difficulty[i];
		cash_reward_mission[i] = 50 * mission_level[i] * mission_difficulty[i];
		// Zombie types 0 to 19 are walkers (20 and up are dogs and bosses); higher levels bring
		// tougher ones into the mix.
		int toughest = Mathf.Min(19, 2 + mission_level[i]);
		int[][] mix = { zombie_1_mission, zombie_2_mission, zombie_3_mission, zombie_4_mission, zombie_5_mission, zombie_6_mission };
		int[][] colours = { zombie_1_color, zombie_2_color, zombie_3_color, zombie_4_color, zombie_5_color, zombie_6_color };
		for (int z = 0; z < 6; z++)
		{
			mix[z][i] = Random.Range(0, toughest + 1);
			colours[z][i] = Random.Range(0, 5);
		}
		zombie_prespawn_amount[i] = Random.Range(3, 9);
		zombie_onscreen_mission[i] = Mathf.Min(22, 2 + 2 * mission_difficulty[i] + mission_level[i] / 2);
		zombie_angry_ratio[i] = Random.Range(5, 31);
		zombie_speed_type[i] = Random.Range(0, 4);
		total_enemies_mission[i] = Mathf.Min(50, 10 + 5 * mission_difficulty[i] + mission_level[i]);
		time_mission[i] = Mathf.Min(240, 60 + 30 * mission_difficulty[i] + 2 * mission_level[i]);
		gather_item_amount[i] = Random.Range(1, 5);
		soldier_rescue_amount[i] = Random.Range(1, 4);
		defend_target_health[i] = 500 * mission_difficulty[i];
		sniper_target_distance[i] = Random.Range(50, 151);
		int goal = type == "ATTACK" ? total_enemies_mission[i] : type == "SURVIVE" || type == "BOSS" ? (int)time_mission[i]
			: type == "GATHER" ? gather_item_amount[i] : type == "RESCUE" ? soldier_rescue_amount[i]
			: type == "DEFEND" ? defend_target_health[i] : sniper_target_distance[i];
		decription_mission_all[i] = string.Format(Language.Get("MISSION_DESCRIPTION_" + type), goal);
	}
}
