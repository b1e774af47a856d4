/*
 * Selects buttontop_handguns as the current button, with Panel_buttons as the back target and
 * back_button_set reset.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_store : MonoBehaviour {

    public void OnClick() { 
		    Stuff.current_button = "buttontop_handguns"; 
            Stuff.switched_button = true;
            Stuff.store_back_button = "Panel_buttons";
            Stuff.back_button_set = false;
    }
}
