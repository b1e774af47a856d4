/*
 * Checks shared flags every 0.2 seconds to run the exit sequence and, once per run, submit
 * leaderboard scores. Exit starts once Stuff.can_exit_safely and Stuff.exitbutton_pushed are both
 * set, and shutdown_started keeps ShutDown from starting twice. Start looks for MusicPlayer so
 * ShutDown can fade it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class exit_control : MonoBehaviour
{
	public bool shutdown_started;
	public GameObject button_exit;
	public GameObject button_no;
	public GameObject button_other;
	public GameObject label_reallyexit;
	public GameObject background_blue;
	public GameObject music_player;

	public virtual void  Start()
	{
		if (GameObject.Find("MusicPlayer"))
		{
			this.music_player = GameObject.Find("MusicPlayer");
		}
		
		InvokeRepeating("FreqInvoke", 0.3f, 0.2f);
	}

	public virtual void  FreqInvoke()
	{
		if (Stuff.can_exit_safely && Stuff.exitbutton_pushed && !shutdown_started)
		{
			shutdown_started = true;
			StartCoroutine_Auto(ShutDown());
		}
		
		// Scores are sent once, when exit is safe and the player is signed in to Google Play
		// Games; exit_scoresubmitted blocks any repeat.
		if (Stuff.can_exit_safely && Stuff.GPGS_loggedin && !Stuff.exit_scoresubmitted)
		{
			Stuff.exit_scoresubmitted = true;
			
			// Each board is submitted only when its mg_player_array slot is positive. Its score is
			// computed from an equip slot by the arithmetic shown, and integer division drops any
			// remainder.
			if (Stuff.mg_player_array[0] > 0)
			{
				Stuff.debug = "submitting XP HIGH SCORE:  " + (Stuff.equip[1] / 3 - 1287);
				GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID_XP", (Stuff.equip[1] / 3 - 1287));
			}
			
			
			if (Stuff.mg_player_array[2] > 0)
			{
				Stuff.debug = "submitting TOTAL ZOMBIES KILLED:  " + ((Stuff.equip[55] - 48) / 17);
				GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID_KILLS", ((Stuff.equip[55] - 48) / 17));
			}
			
			
			if (Stuff.mg_player_array[3] > 0)
			{
				Stuff.debug = "submitting TOTAL ZOMBIE HEAD SHOTS:  " + ((Stuff.equip[56] - 19) / 23);
				GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID_HEADSHOTS", ((Stuff.equip[56] - 19) / 23));
			}
			
			
			if (Stuff.mg_player_array[4] > 0)
			{
				Stuff.debug = "submitting Zombies Killed with Melee Weapons:  " + ((Stuff.equip[54] - 93) / 12);
				GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID_MELEE", ((Stuff.equip[54] - 93) / 12));
			}
			
			
			if (Stuff.mg_player_array[9] > 0)
			{
				Stuff.debug = "submitting TOTAL BOSS ZOMBIES KILLED:  " + ((Stuff.equip[57] - 63) / 37);
				GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID_BOSSES", ((Stuff.equip[57] - 63) / 37));
			}
		}
	}

	public virtual IEnumerator ShutDown()
	{
		// The music fades over 1.2 seconds, and the 1.5 seconds of waits let it finish before
		// Quit. MusicPlayer may be absent, leaving music_player unset and nothing to fade.
		if (this.music_player)
			iTween.AudioTo(this.music_player, 0, 1.0f, 1.2f);
		// The buttons and text hide at once, and the blue background hides 0.2 seconds later.
		this.button_exit.SetActive(false);
		button_no.SetActive(false);
		button_other.SetActive(false);
		label_reallyexit.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		background_blue.SetActive(false);
		yield return new WaitForSeconds(1.3f);
		Application.Quit();
	}

	public virtual void  Main()
	{
	}
}
