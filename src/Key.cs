/*
 * Fills an InputItem's got, down and up flags for one named button. The flags are read from
 * Unity's Input on Windows editor and player builds and from CFInput on every other platform. In
 * toggled mode each press flips button_pressed, and the flags hold that state until the next press
 * instead of following the physical button.
 */
using UnityEngine;

[System.Serializable]
public class Key : MonoBehaviour
{
	public string key;
	public InputItem input;
	public bool toggled;
	public bool button_pressed;
	
	public Zombie_Count zombiecount;
	
	public virtual void  Awake (){
		if(GameObject.Find("_SuperSpawner"))
			zombiecount = (Zombie_Count) GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count));
	}
	
	public virtual void  UpdateInput (){
		// While autofire is on, Fire1 is skipped, so its flags keep whatever values they last had.
		if(key == "Fire1" && zombiecount && zombiecount.autofire_on)
			return;
	    //do  platform specific checks:
		if(!toggled){
			if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer){
				//Unity's inbuilt key checks
				input.got  =   Input.GetButton(key);
				input.down =   Input.GetButtonDown(key);
				input.up   =   Input.GetButtonUp(key);
			}
			else{ //else use the touch control input.
				input.got    =   CFInput.GetButton(key);
				input.down   =   CFInput.GetButtonDown(key);
				input.up     =   CFInput.GetButtonUp(key);
			}
			
			// The first Fire1 press marks the tutorial's fire step as done.
			if(key == "Fire1" && input.down)
				Stuff.tutorial_fire = true;
		}
		else{
			if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer){
				//Unity's inbuilt key checks
				if(Input.GetButtonDown(key)){
					// For example, the first press makes down and got true and up false, the
					// second press reverses them, and between presses the flags stay unchanged.
					if(!button_pressed)
						button_pressed = true;
					else
						button_pressed = false;
					input.down = button_pressed;
					input.got  = button_pressed;
					input.up   = !button_pressed;
				}
			}
			else{ //else use the touch control input.
				if(CFInput.GetButtonDown(key)){
					if(!button_pressed)
						button_pressed = true;
					else
						button_pressed = false;
					input.down   =   button_pressed;
					input.got    =   button_pressed;
					input.up     =   !button_pressed;
				}
			}
		}
			
	}
}
