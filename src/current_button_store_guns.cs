/*
 * Selects buttontop_smallguns as the current button and records Panel_buttons_guns as the back
 * target, resetting back_button_set.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_store_guns : MonoBehaviour {

    public void OnClick() { 
		    Stuff.current_button = "buttontop_smallguns"; 
            Stuff.switched_button = true;
            Stuff.store_back_button = "Panel_buttons_guns";
            Stuff.back_button_set = false;
    }
}
