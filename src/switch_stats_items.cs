/*
 * Acts on tab requests posted in Stuff. Each frame it checks switched_button, and when that is set
 * it shows the stats list, the achievements list or neither according to current_button, gives the
 * active tab's background a height of 80 and the others 50, sets check_missions and clears the
 * request. The return_to_missionlog and return_to_missions_B click handlers post two of these
 * requests.
 */
using UnityEngine;

[System.Serializable]
public class switch_stats_items : MonoBehaviour {
	public GameObject stats_list;
	public GameObject achieve_list; 
	public GameObject stats_button;
	public GameObject achieve_button;
	public string mission_name;
	
	public virtual void Start () {
		stats_list = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/UIPanel_stats");
		achieve_list = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/UIPanel_achievements");
	  stats_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/button_stats/Background");
	  achieve_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/button_achievements/Background");
	  
		// Both lists start hidden until a tab request arrives; the four path lookups above must
		// all succeed.
		stats_list.SetActiveRecursively(false);
		achieve_list.SetActiveRecursively(false);
	}

	public virtual void Update () {
		// A current_button value that matches no branch leaves switched_button set, so the check
		// repeats every frame until a known name arrives.
		if (Stuff.switched_button){
			
			if (Stuff.current_button == "button_stats"){
				stats_list.SetActiveRecursively(true);
				achieve_list.SetActiveRecursively(false);
				
				// localScale returns a copy, so the scale is edited in a local and assigned back.
				Vector3 scale = stats_button.transform.localScale;
				scale.y = 80;
				stats_button.transform.localScale = scale;
				scale = achieve_button.transform.localScale;
				scale.y = 50;
				achieve_button.transform.localScale = scale;
				Stuff.check_missions = true;
				Stuff.switched_button = false;
			}
			else if (Stuff.current_button == "button_achievements"){
				stats_list.SetActiveRecursively(false);
				achieve_list.SetActiveRecursively(true);
				
				Vector3 scale = stats_button.transform.localScale;
				scale.y = 50;
				stats_button.transform.localScale = scale;
				scale = achieve_button.transform.localScale;
				scale.y = 80;
				achieve_button.transform.localScale = scale;
				Stuff.check_missions = true;
				Stuff.switched_button = false;
			}
			
			else if (Stuff.current_button == "button_missionlog"){
				stats_list.SetActiveRecursively(false);
				achieve_list.SetActiveRecursively(false);
				
				Vector3 scale = stats_button.transform.localScale;
				scale.y = 50;
				stats_button.transform.localScale = scale;
				scale = achieve_button.transform.localScale;
				scale.y = 50;
				achieve_button.transform.localScale = scale;
				// This runs after return_to_missionlog's click, so the check_missions = true set
				// there is turned back to false by the next Update.
				Stuff.check_missions = false;
				Stuff.switched_button = false;
			}
			else if (Stuff.current_button == "button_missions_B"){
				stats_list.SetActiveRecursively(false);
				achieve_list.SetActiveRecursively(false);
				
				Vector3 scale = stats_button.transform.localScale;
				scale.y = 50;
				stats_button.transform.localScale = scale;
				scale = achieve_button.transform.localScale;
				scale.y = 50;
				achieve_button.transform.localScale = scale;
				Stuff.check_missions = false;
				Stuff.switched_button = false;
			}
		}
	}
}
