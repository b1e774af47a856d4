/*
 * Selects button_bank as the current button, raises switched_button, and records Panel_buttons as
 * the back target with back_button_set reset.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_bank : MonoBehaviour
{
    public void OnClick()
    {
        Stuff.switched_button = true;
        Stuff.current_button = "button_bank";
        Stuff.store_back_button = "Panel_buttons";
        Stuff.back_button_set = false;
    }
}
