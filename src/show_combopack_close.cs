/*
 * On click, moves the combo-pack panel to the position show_bank_open also assigns it.
 */
using UnityEngine;

[System.Serializable]
public class show_combopack_close : MonoBehaviour {
	public Transform combopack_panel;
	
	public virtual void OnClick () {
		combopack_panel.localPosition = new Vector3(-2000, -1200, -20);
	}
}
