/*
 * Selects buttontop_tech as the current button, with Panel_buttons_boosttech as the back target
 * and back_button_set reset.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_store_boosttech : MonoBehaviour {

    public void OnClick() { 
    	    Stuff.current_button = "buttontop_tech"; 
            Stuff.switched_button = true;
            Stuff.store_back_button = "Panel_buttons_boosttech";
            Stuff.back_button_set = false;
    }
}
