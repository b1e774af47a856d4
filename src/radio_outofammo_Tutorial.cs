/*
 * Polls the ammo label on this object four seconds after start and then every quarter second; a
 * reading of "0" or "0/0" either presses the buy button automatically or raises Stuff.out_of_ammo.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class radio_outofammo_Tutorial : MonoBehaviour {
	public UILabel label;
	public int click_played_count = 0;
	public UIButtonScale buyammo_scale;
	public buy_ammo_ingame_Tutorial buyammo_script;
	
	public virtual void Start () {
		label = ((UILabel)gameObject.GetComponent(typeof(UILabel)) as UILabel);
		InvokeRepeating("CheckAmmo", 4, 0.25f);
	}
	
	public virtual void CheckAmmo () {
		if (label.text == "0/0" || label.text == "0"){
			if (Stuff.auto_buyammo){
				buyammo_scale.OnPress(true);
				buyammo_script.FindWeaponID();
				StartCoroutine( Reset_Scale() );
			}
			else {
				Stuff.out_of_ammo = true;
				// Caps the empty-click sound at four plays per empty stretch; the count resets
				// once the label shows ammo again.
				if (click_played_count < 4){
					audio.Play();
					click_played_count++;
				}
			}
		}
		else {
			Stuff.out_of_ammo = false;
			click_played_count = 0;
		}
	}
	
	public virtual IEnumerator  Reset_Scale () {
		yield return new WaitForSeconds(0.2f);
		buyammo_scale.OnPress(false);
	}
}
