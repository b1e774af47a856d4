/*
 * Leaves the mission for the "BZO_map" scene on click, first removing "_SuperSpawner" if present,
 * saving the loadout through player_setup when "INIT" exists, and setting Stuff.exit_mission.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class button_pause_exit : MonoBehaviour {
	public UILabel label_top;
	public player_setup playersetup;

	public virtual void OnClick (){
		StartCoroutine(ExitLevel());
	}

	public virtual IEnumerator  ExitLevel (){
		Time.timeScale = 0.1f;
		if (GameObject.Find("_SuperSpawner")) Destroy(GameObject.Find("_SuperSpawner"));
		if (GameObject.Find("INIT")){
			playersetup = (player_setup) GameObject.Find("INIT").GetComponent(typeof(player_setup));
			playersetup.SaveLoadout();
		}
		Stuff.exit_mission = true;
		label_top.text = Language.Get("LOAD_SCREEN_LOADING");
		// At the time scale of 0.1 set above, this scaled wait lasts about 0.3 real seconds, which
		// gives the loading label time to show.
		yield return new WaitForSeconds (0.03f);
		Application.LoadLevel("BZO_map");
	}
}
