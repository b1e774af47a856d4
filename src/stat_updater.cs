/*
 * After a 0.3 s pause, fills the stats screen labels from Stuff, rederiving four kill counters in
 * mg_player_array from equip entries before showing them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class stat_updater : MonoBehaviour {
	
	public UILabel player_level;
	public UILabel total_xp;
	public UILabel missions_played;
	public UILabel missions_completed;
	
	public UILabel total_kills;
	public UILabel headshots;
	public UILabel boss_kills;
	public UILabel melee_kills;
	

	public virtual  IEnumerator Start () {
		//wait so game actually saves
		yield return new WaitForSeconds(0.3f);
		
		player_level.text = ""+Stuff.player_level;
		total_xp.text = ""+Stuff.mg_player_array[0];
		
		missions_played.text = ""+Stuff.mg_player_array[12];
		missions_completed.text = ""+Stuff.mg_player_array[16];
		
		// Each counter is (equip entry minus an offset) divided by a divisor in integer division,
		// e.g. equip[55] = 116 gives (116 - 48) / 17 = 4. Division truncates toward zero, so 40
		// gives 0 and 20 gives -28 / 17 = -1, which the clamp raises to 0; the stored value is
		// only rewritten when it differs from the derived one.
		if (Stuff.mg_player_array[2] != (Stuff.equip[55] - 48)/17) {
			Stuff.mg_player_array[2] = (Stuff.equip[55] - 48)/17;
			if (Stuff.mg_player_array[2] < 0) Stuff.mg_player_array[2] = 0;
		} //actual formula: (Stuff.equip[55] - 48)/17
		if (Stuff.mg_player_array[3] != (Stuff.equip[56] - 19)/23) {
			Stuff.mg_player_array[3] = (Stuff.equip[56] - 19)/23;
			if (Stuff.mg_player_array[3] < 0) Stuff.mg_player_array[3] = 0;
		} //actual formula: (Stuff.equip[56] - 19)/23
		if (Stuff.mg_player_array[9] != (Stuff.equip[57] - 63)/37) {
			Stuff.mg_player_array[9] = (Stuff.equip[57] - 63)/37;
			if (Stuff.mg_player_array[9] < 0) Stuff.mg_player_array[9] = 0;
		}
		if (Stuff.mg_player_array[4] != (Stuff.equip[54] - 93)/12) {
			Stuff.mg_player_array[4] = (Stuff.equip[54] - 93)/12;
			if (Stuff.mg_player_array[4] < 0) Stuff.mg_player_array[4] = 0;
		}
		
		total_kills.text = ""+Stuff.mg_player_array[2];
		headshots.text = ""+Stuff.mg_player_array[3];
		boss_kills.text = ""+Stuff.mg_player_array[9];
		melee_kills.text = ""+Stuff.mg_player_array[4];
	}
}
