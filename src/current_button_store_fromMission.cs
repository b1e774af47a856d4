/*
 * Opens the store on button_guns from the mission panel, so Panel_mission becomes the back target.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_store_fromMission : MonoBehaviour {

    public void OnClick() { Stuff.current_button = "button_guns"; 
            Stuff.switched_button = true;
            Stuff.store_back_button = "Panel_mission";
            Stuff.back_button_set = false;
    }
}
