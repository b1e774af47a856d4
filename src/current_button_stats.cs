/*
 * Selects button_stats as the current button and raises both switched_button and check_missions.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_stats : MonoBehaviour {

    public void OnClick() 
	{
		Stuff.current_button = "button_stats"; 
		Stuff.switched_button = true;
		Stuff.check_missions = true;
	}
}
