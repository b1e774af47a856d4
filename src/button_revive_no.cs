/*
 * Declines a revive. It moves the revive panel to local y 1400 instead of deactivating it, marks
 * the mission failed and clears the revive-menu flag.
 */
using UnityEngine;

[System.Serializable]
public class button_revive_no : MonoBehaviour {
	public GameObject panel_revive;

	public virtual void OnClick (){
		panel_revive.transform.localPosition = new Vector3 (panel_revive.transform.localPosition.x, 1400f, panel_revive.transform.localPosition.z);
		Stuff.mission_failed = true;
		Stuff.reviveMenu_activate = false;
	}
}
