/*
 * Selects buttontop_equipment as the current button and sets Panel_store_equipment as the back
 * target, clearing back_button_set.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_store_equipment : MonoBehaviour {

    public void OnClick() { 
		    Stuff.current_button = "buttontop_equipment"; 
            Stuff.switched_button = true;
            Stuff.store_back_button = "Panel_store_equipment";
            Stuff.back_button_set = false;
    }
}
