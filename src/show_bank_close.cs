/*
 * On click, moves the bank panel to the position the free-gold branch uses and clears
 * Stuff.bank_shown.
 */
using UnityEngine;

[System.Serializable]
public class show_bank_close : MonoBehaviour {
	public Transform bank_panel;
	
	public virtual void OnClick () {
		bank_panel.localPosition = new Vector3(1700, 900, -20);
		Stuff.bank_shown = false;
	}
}
