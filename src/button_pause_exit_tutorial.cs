/*
 * Ends the tutorial and loads "BZO_map", writing a fixed starting inventory into the shared Stuff
 * arrays and setting Stuff.tutorial_complete.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class button_pause_exit_tutorial : MonoBehaviour {
	public UILabel label_top;
	public UILabel label_bot;

	public virtual void Awake(){
	}

	public virtual void OnClick (){
		StartCoroutine(ExitLevel());
	}

	public virtual IEnumerator  ExitLevel (){
		if (GameObject.Find("_SuperSpawner")) Destroy(GameObject.Find("_SuperSpawner"));
		Time.timeScale = 0.1f;
		Stuff.exit_mission = true;
		label_top.text = string.Empty;
		label_bot.text = Language.Get("LOAD_SCREEN_LOADING");
		// These slots are overwritten with fixed values whatever they held before. Their meaning
		// comes from the code that reads Stuff, so keep indices and values in step with it.
		Stuff.items_list[1] = "s0";
		Stuff.items_check[1] = "41287";
		Stuff.weapons_equipped[0] = "gun1";
		Stuff.tech_slot_equipped[14] = "equ1";
		Stuff.equip[3] = 3;
		Stuff.equip[23] = 69;
		Stuff.tech_slot_equipped[15] = "equ3";
		Stuff.equip[5] = 3;
		Stuff.equip[25] = 75;
		Stuff.tutorial_complete = true;
		yield return new WaitForSeconds (0.03f);
		Application.LoadLevel("BZO_map");
	}
}
