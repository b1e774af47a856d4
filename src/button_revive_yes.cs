/*
 * Accepts a revive. A plain revive button calls RevivePlayer at once. A video revive button shows
 * a video through UnityAds_Control, and the revival then waits until Stuff.revive_player becomes
 * true. FreqInvoke checks that flag every 0.3 s, starting 1 s after Start. Either way the panel is
 * moved to local y 1400 and the revive-menu flag is cleared.
 */
using UnityEngine;

[System.Serializable]
public class button_revive_yes : MonoBehaviour {
	public GameObject panel_revive;
	public GameObject player_death;
	public PlayerHealth playerhealth;
	public DeathEffects player_death_script;
	public bool video_revive_button;

	public virtual void Start (){
		player_death = GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam");
		playerhealth = (PlayerHealth) GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
		player_death_script = (DeathEffects) GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam").GetComponent(typeof(DeathEffects));
		InvokeRepeating("FreqInvoke", 1f, 0.3f);
	}

	public virtual void OnClick (){
		Stuff.video_revive = video_revive_button;
		panel_revive.transform.localPosition = new Vector3 (panel_revive.transform.localPosition.x, 1400f, panel_revive.transform.localPosition.z);
		if (!video_revive_button) RevivePlayer(); else UnityAds_Control.ShowVideo();
		Stuff.reviveMenu_activate = false;
	}

	public virtual void FreqInvoke (){
		if (Stuff.revive_player){
			// The flag is cleared before reviving, so each time it is set the player is revived
			// only once.
			Stuff.revive_player = false;
			RevivePlayer();
		}
	}

	public virtual void RevivePlayer (){
		GameObject.Find("Player").BroadcastMessage ("UnFreeze");
		playerhealth.Revive();
		player_death.animation.Play("Null");
		player_death_script.dead = false;
		Stuff.revive_menu = false;
	}
}
