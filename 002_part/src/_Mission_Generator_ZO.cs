using UnityEngine;

/// <summary>
/// Generates one mission for each of the seven map locations (index 0 to 6); the map pins
/// (Mission_Selector_Infinite_ZO) read them.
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
}
