/*
 * On click, moves the IAP panel to the position show_bank_open also assigns it.
 */
using UnityEngine;

[System.Serializable]
public class show_IAPpanel_close : MonoBehaviour {
	public Transform IAP_panel;
	
	public virtual void OnClick () {
		IAP_panel.localPosition = new Vector3(1700, -1800, -20);
	}
}
