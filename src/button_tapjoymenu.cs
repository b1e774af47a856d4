/*
 * Toggles a panel by its local y position: at 1400 or below it moves to 1900, and above 1400 it
 * moves to 0. Starting from 0, one click sends it to 1900 and a second click brings it back.
 */
using UnityEngine;

[System.Serializable]
public class button_tapjoymenu : MonoBehaviour {
	public GameObject panel_freegold;

	public virtual void OnClick (){
		if (panel_freegold.transform.localPosition.y <= 1400) {
			panel_freegold.transform.localPosition = new Vector3 (panel_freegold.transform.localPosition.x, 1900f, panel_freegold.transform.localPosition.z);
		} else {
			panel_freegold.transform.localPosition = new Vector3 (panel_freegold.transform.localPosition.x, 0f, panel_freegold.transform.localPosition.z);
		}
	}
}
