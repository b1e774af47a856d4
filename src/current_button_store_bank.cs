/*
 * Sets only the back target to Panel_store and resets back_button_set; current_button and
 * switched_button are untouched.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_store_bank : MonoBehaviour {

    public void OnClick() {
        
        Stuff.store_back_button = "Panel_store";
        Stuff.back_button_set = false;
    }
}
