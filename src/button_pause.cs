/*
 * Toggles the game between running and paused, from a click on this button or the Escape key,
 * using the shared flag Stuff.paused. Pausing stops the music, shows the pause panel, copies the
 * timer's remaining time into Stuff.time, nearly freezes Time.timeScale and disables the
 * controlfreak component. Unpausing reverses this, sets the timer's startTime to the current time,
 * and writes the two slider values into the player's aim sensitivity, aim smoothing and
 * PlayerPrefs. Start loads those saved values, so they apply before the first pause.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class button_pause : MonoBehaviour {
	public GameObject musicplayer;
	public timer timer_get;
	public GameObject thisbutton;
	public GameObject pause_panel;
	public UISlider slider;
	public UISlider slider_smoothing;
	public DemoFppGameJS controlfreak;
	public DemoFppCharaJS controlfreak_sensitivty;
	public GameObject button_180left;
	public GameObject button_180right;

	public virtual void Awake(){
		musicplayer = GameObject.Find("MusicPlayer");
		// GameObject.Find returns null when no object has that name, so a renamed "Timer",
		// "Control_Freak" or "Player" object makes these lines throw.
		timer_get = (timer) GameObject.Find("Timer").GetComponent(typeof(timer));
		thisbutton = gameObject;
		// The shared flag is cleared at scene load, so the first click or Escape pauses rather
		// than unpauses.
		Stuff.paused = false;
		controlfreak = (DemoFppGameJS) GameObject.Find("Control_Freak").GetComponent(typeof(DemoFppGameJS));
		controlfreak_sensitivty = (DemoFppCharaJS) GameObject.Find("Player").GetComponent(typeof(DemoFppCharaJS));
		if (Stuff.mission_type != "SNIPER"){
		}
	}

	public virtual void Start (){
		if (PlayerPrefs.HasKey("look_pref")) slider.sliderValue = PlayerPrefs.GetFloat("look_pref"); else slider.sliderValue = 0.5f;
		if (PlayerPrefs.HasKey("smooth_pref")) slider_smoothing.sliderValue = PlayerPrefs.GetFloat("smooth_pref"); else slider_smoothing.sliderValue = 0.5f;
		controlfreak_sensitivty.aimSensitivity = slider.sliderValue;
		// Smoothing is the slider value scaled by 0.2, so the default slider value 0.5 gives an
		// aimSmoothingTime of 0.1.
		controlfreak_sensitivty.aimSmoothingTime = slider_smoothing.sliderValue * 0.2f;
		return;
	}

	public virtual void OnClick (){
		if (!Stuff.paused) Pause(); else UnPause();
	}

	public virtual void Update (){
		// Once the mission ends or the timer reaches 1 or less, the button deactivates itself, and
		// because Update runs only on active objects, the Escape check below stops working as
		// well.
		if (Stuff.mission_complete || Stuff.mission_failed || timer_get.time_remaining <= 1) thisbutton.SetActiveRecursively(false);
		if (Input.GetKeyDown("escape")){
			if (!Stuff.paused) Pause(); else UnPause();
		}
	}

	public virtual IEnumerator  DelayUnpause (){
		// UnPause restores a time scale of 1 before starting this coroutine, so this is about 0.2
		// real seconds, during which Stuff.paused still reads true to every other reader, such as
		// buy_ammo_ingame.
		yield return new WaitForSeconds (0.2f);
		Stuff.paused = false;
	}

	public virtual void UnPause (){
		timer_get.startTime = Time.time;
		Time.timeScale = 1;
		pause_panel.SetActiveRecursively(false);
		StartCoroutine(DelayUnpause());
		controlfreak.enabled = true;
		if (Stuff.mission_type != "SNIPER"){
		}
		controlfreak_sensitivty.aimSensitivity = slider.sliderValue;
		controlfreak_sensitivty.aimSmoothingTime = slider_smoothing.sliderValue * 0.2f;
		PlayerPrefs.SetFloat("look_pref", slider.sliderValue);
		PlayerPrefs.SetFloat("smooth_pref", slider_smoothing.sliderValue);
	}

	public virtual void Pause (){
		System.GC.Collect();
		
		musicplayer.audio.Stop();
		pause_panel.SetActiveRecursively(true);
		Stuff.time = timer_get.time_remaining;
		Stuff.paused = true;
		// A scale of 0.0001 rather than 0 leaves scaled time barely moving: one real second
		// advances game time by 0.0001 s.
		Time.timeScale = 0.0001f;
		controlfreak.enabled = false;
	}
}
