/*
 * A reduced form of button_pause for the tutorial: a click or Escape toggles Stuff.paused, the
 * pause panel and the time scale, with no timer, music, input or sensitivity handling.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class button_pause_tutorial : MonoBehaviour {
	public GameObject thisbutton;
	public GameObject pause_panel;

	public virtual void Awake (){
		thisbutton = gameObject;
		Stuff.paused = false;
	}

	public virtual void Start (){
	}

	public virtual void OnClick (){
		if (!Stuff.paused) Pause(); else UnPause();
	}

	public virtual void Update (){
		if (Input.GetKeyDown("escape")){
			if (!Stuff.paused) Pause(); else UnPause();
		}
	}

	public virtual IEnumerator  DelayUnpause (){
		// Because UnPause sets the time scale back to 1 first, Stuff.paused stays true for about
		// 0.2 real seconds after resuming.
		yield return new WaitForSeconds (0.2f);
		Stuff.paused = false;
	}

	public virtual void UnPause (){
		Time.timeScale = 1;
		pause_panel.SetActiveRecursively(false);
		StartCoroutine(DelayUnpause());
	}

	public virtual void Pause (){
		pause_panel.SetActiveRecursively(true);
		Stuff.paused = true;
		Time.timeScale = 0.0001f;
	}
}
