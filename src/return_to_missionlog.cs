/*
 * On click, posts a mission-log tab request through Stuff flags, which switch_stats_items' Update
 * applies.
 */
using UnityEngine;

[System.Serializable]
public class return_to_missionlog : MonoBehaviour {
	
	public virtual void OnClick () {
		Stuff.current_button = "button_missionlog";
		Stuff.switched_button = true;
		Stuff.check_missions = true;
	}
}
