/*
 * Rearranges the shop panels on click according to this button's own GameObject name. Bank buttons
 * bring the bank panel to the origin and move the free-gold, IAP and combo-pack panels aside,
 * while Button_free_gold does the opposite and refreshes FreePanel. Either way both confirmation
 * panels are deactivated afterwards.
 */
using UnityEngine;

[System.Serializable]
public class show_bank_open : MonoBehaviour {
	public Transform IAP_panel;
	public Transform bank_panel;
	public Transform freegold_panel;
	public Transform combopack_panel;
	public GameObject firstpurchase_panel;
	public GameObject panel_confirmation_money;
	public GameObject panel_confirmation_gold;
	public facebook_button_update FreePanel;
	
	public virtual void Awake () {
		// Replaces any inspector value by looking the bonus panel up by scene path; both click
		// branches rely on this lookup finding it.
		firstpurchase_panel = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_firstpurch_bonus");
	}
	
	public virtual void OnClick () {
		Stuff.debug = "";
		if (name == "Button_add_money" || name == "Button_IAP_bank" || name == "Button_addmoney_topbar" || name == "Button_bank" || name == "Button_IAP_packs"){
			// The IAP and combo-pack panels are optional and skipped when unassigned.
			if (IAP_panel) 
				IAP_panel.localPosition = new Vector3(1700, -1800, -20);
			if (combopack_panel) 
				combopack_panel.localPosition = new Vector3(-2000, -1200, -20);
			bank_panel.localPosition = new Vector3(0, 0, -20);
			freegold_panel.localPosition = new Vector3(1700, 1700, -20);
			// The first-purchase bonus panel is brought forward only when mg_bin_array[1] differs
			// from this constant; otherwise it stays where it was.
			if (Stuff.mg_bin_array[1] != 73896123) 
				firstpurchase_panel.transform.localPosition = new Vector3(0, -30, -45);
		}
		else if (name == "Button_free_gold"){
			if (FreePanel) 
				FreePanel.InitFreePanel();
			
			if (IAP_panel) 
				IAP_panel.localPosition = new Vector3(1700, -1800, -20);
			if (combopack_panel) 
				combopack_panel.localPosition = new Vector3(-2000, -1200, -20);
			bank_panel.localPosition = new Vector3(1700, 900, -20);
			freegold_panel.localPosition = new Vector3(0, 0, -20);
			firstpurchase_panel.transform.localPosition = new Vector3(3000, 800, -45);
			Stuff.tapjoy_OFF_buffer = false;
		}
		panel_confirmation_money.SetActiveRecursively(false);
		panel_confirmation_gold.SetActiveRecursively(false);
	}
}
