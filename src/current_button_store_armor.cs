/*
 * Selects buttontop_armor as the current button and records Panel_buttons_armor as the back
 * target, resetting back_button_set.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_store_armor : MonoBehaviour {

    public void OnClick() { 
		    Stuff.current_button = "buttontop_armor"; 
            Stuff.switched_button = true;
            Stuff.store_back_button = "Panel_buttons_armor";
            Stuff.back_button_set = false;
    }
}
