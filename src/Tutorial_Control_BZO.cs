/*
 * Runs a scripted, voiced tutorial level. Awake preloads equipment values into the static Stuff
 * arrays and hides most of the HUD. Each step coroutine plays clips with subtitles, reveals the
 * next control, and finally sets a *_start flag. Update polls those flags together with player
 * state, Stuff and Zombie_Count tutorial flags, clearing each flag before it starts the following
 * coroutine, so every step fires once and the chain advances in order. The last step writes the
 * player's starting items into Stuff and loads "BZO_map".
 */
using UnityEngine;
using System.Collections;
#pragma warning disable 219
#pragma warning disable 109

[System.Serializable]
public class Tutorial_Control_BZO : MonoBehaviour
{
	/// <summary>
	/// Looked up on "_SuperSpawner" in Awake when that object exists; supplies the kill counts and
	/// the per-zombie tutorial death flags polled in Update.
	/// </summary>
	public Zombie_Count zombiecount;
	public PlayerHealth player;
	public GameObject fade_black;
	public music_player musicplayer;
	/// <summary>
	/// Its rotation and position drive the look and walk checks in Update.
	/// </summary>
	public GameObject player_transform;
	public PlayerWeapons player_weapons;
	public GunScript gun_script;
	public GameObject gun;
	public button_equipment grenade_equipscript;
	public bool _________________;
	public GameObject medkit_button;
	public GameObject grenade_button;
	public GameObject nextgun;
	public GameObject buyammo_button;
	public GameObject arrow_buyammo;
	public GameObject zombie_killcount;
	public GameObject arrow_medkit;
	public GameObject rightscreen;
	public GameObject arrow_rightscreen;
	public GameObject leftscreen;
	public GameObject arrow_leftscreen;
	public GameObject arrow_grenade;
	public UILabel label_zcounter;
	public GameObject button180_left;
	public GameObject button180_right;
	public GameObject button180_left_arrow;
	public GameObject button180_right_arrow;
	public bool button180_clicked;
	public Waypoint mid_waypoint;
	public Waypoint exit_waypoint;
	/// <summary>
	/// Set true once the medkit has healed the player to 100, so Step_030 is started only once.
	/// </summary>
	public bool Step_020_end;
	/// <summary>
	/// The Step_XXX_start flags are raised at the end of a step coroutine to arm a check in Update,
	/// which sets the flag back to false before starting the next step.
	/// </summary>
	public bool Step_030_start;
	public bool Step_040_start;
	public bool Step_045_start;
	public bool Step_050_start;
	public bool Step_060_start;
	public bool Step_070_start;
	public bool Step_080_start;
	public bool Step_090_start;
	public bool Step_100_start;
	public bool Step_110_start;
	/// <summary>
	/// The flags from here to zombie4th_audioplayed are one-shot guards. Each is set the first time
	/// its condition holds, so its step is not restarted on later frames.
	/// </summary>
	public bool Step_120_played;
	public bool Step_150_start;
	public bool last_zombie_triggered;
	public bool zombie3rd_A_audioplayed;
	public bool zombie3rd_B_audioplayed;
	public bool zombie4th_audioplayed;
	public bool thatwasbad;
	public GameObject down_icon_1;
	public GameObject down_icon_2;
	public GameObject down_icon_3;
	public bool ___________________;
	public AudioClip gun_pickup_sound;
	public AudioClip okay;
	public AudioClip goodjob;
	public AudioClip greatjob;
	public AudioClip excellentwork;
	public AudioClip A_wakeup_A;
	public AudioClip B_wakeup_B;
	public AudioClip C_areyouokay;
	public AudioClip D_haveyoubeenbitten;
	public AudioClip E_here;
	public AudioClip F_useamedkit;
	public AudioClip G_imgonnahelpyou;
	public AudioClip H_butfirstletseemove;
	public AudioClip I_dragrightscreen;
	public AudioClip J_trytowalk;
	public AudioClip K_useleftsidescreen;
	public AudioClip L_gladyoureokay;
	public AudioClip M_nowgofindweapon;
	public AudioClip N_lockload;
	public AudioClip O_zombiehuntingtime;
	public AudioClip P_pushbuttontofire;
	public AudioClip Q_youroutofammo;
	public AudioClip R_usebuttonbuyammo;
	public AudioClip S_yourgunwillreload;
	public AudioClip T_butyoucanalsouse;
	public AudioClip U_tryreloading;
	public AudioClip V_letsgetgoing;
	public AudioClip W_godownstairs;
	public AudioClip X_staysharp;
	public AudioClip Y_shootthatzombie;
	public AudioClip Z_keepgoingdown;
	public AudioClip A_exitistoleft;
	public AudioClip B_carefulhearzombies;
	public AudioClip C_usebuttontoaim;
	public AudioClip D_takeoutzombies;
	public AudioClip E_niceshot;
	public AudioClip F_letskeepgoing;
	public AudioClip G_thiszombielookstough;
	public AudioClip H_timetokickbutt;
	public AudioClip I_usegrenade;
	public AudioClip J_thatwasawesome;
	public AudioClip K_thatwasnotgood;
	public AudioClip L_tryanothergrenade;
	public AudioClip M_nowletsgetbackcamp;
	public AudioClip L_180buttons;
	public AudioClip Z_aimweapon;
	public AudioClip Z_manualshooting;
	public AudioClip Z_bunchofzombies;
	public UILabel subtitle;
	
	public virtual void  Awake()
	{
		// Either found object replaces the inspector reference. When it is absent, the serialized
		// value is kept.
		if(GameObject.Find("MusicPlayer"))
		musicplayer = GameObject.Find("MusicPlayer").GetComponent(typeof(music_player)) as music_player;
		if(GameObject.Find("_SuperSpawner"))
		zombiecount = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
		// These starting values are written again with larger numbers in Step_180. Step_190
		// restores equip[5] and equip[25] to the same 1 and 25 used here.
		Stuff.tech_slot_equipped[14] = (string) ("equ1");
		Stuff.equip[3] = (int) (1);
		Stuff.equip[23] = (int) (23);
		Stuff.tech_slot_equipped[15] = (string) ("equ3");
		Stuff.equip[5] = (int) (1);
		Stuff.equip[25] = (int) (25);
		medkit_button.SetActive(false);
		grenade_button.SetActive(false);
		nextgun.SetActive(false);
		// Moves the buy-ammo button up to local y 400 instead of deactivating it. Step_070 brings
		// it back by setting y to -60.
		Vector3 temp_trans = buyammo_button.transform.localPosition;
		temp_trans.y = 400;
		buyammo_button.transform.localPosition = temp_trans;
		arrow_buyammo.SetActive(false);
		zombie_killcount.SetActive(false);
		rightscreen.SetActive(false);
		arrow_rightscreen.SetActive(false);
		leftscreen.SetActive(false);
		arrow_leftscreen.SetActive(false);
		button180_left.SetActive(false);
		button180_right.SetActive(false);
		button180_left_arrow.SetActive(false);
		button180_right_arrow.SetActive(false);
		mid_waypoint.DisplayStyle = Waypoint.Display.NOT;
		exit_waypoint.DisplayStyle = Waypoint.Display.NOT;
		subtitle = GameObject.Find("NGUI_root/Camera/Anchor/Panel/Subtitle").GetComponent(typeof(UILabel)) as UILabel;
	}
	
	public virtual IEnumerator  Start()
	{
		// Unity runs an IEnumerator Start as a coroutine. The health of 25 is below the 100 that
		// Update waits for before the medkit step counts as done.
		player.health = 25;
		gun_script.ammoLeft = 7;
		Stuff.selected_item = "gun1";
		yield return new WaitForSeconds(0.6f);
		// Fades the black overlay to alpha 0 over 3 seconds. Step_030 deactivates it later.
		iTween.FadeTo(fade_black, iTween.Hash("alpha", 0, "time", 3, "delay", 0, "easetype", iTween.EaseType.easeInOutSine));
		// Waits are counted from the previous line, not from the end of the clip. For example, the
		// fade starts at 0.6 s and the first line plays at 1.6 s.
		yield return new WaitForSeconds(1f);
		audio.clip = B_carefulhearzombies;
		subtitle.text = Language.Get("TUTORIAL_CAREFULHEAR");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(2.8f);
		audio.clip = E_here;
		subtitle.text = Language.Get("TUTORIAL_HERE");
		Stuff.new_subtitle = true;
		audio.Play();
		// The medkit button appears with the "here" line. Using it is what raises health to 100
		// and moves Update on to Step_030.
		medkit_button.SetActive(true);
		yield return new WaitForSeconds(0.6f);
		audio.clip = F_useamedkit;
		subtitle.text = Language.Get("TUTORIAL_MEDKIT");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	
	public virtual void  Update()
	{
		// Health is held at 20 or more every frame, so the player cannot die during the tutorial.
		if(player.health < 20)
		player.health = 20;
		// Only refreshed while the counter is shown (from Step_100 on). With 2 kills it reads
		// "2/4".
		if(zombie_killcount.active)
		label_zcounter.text = zombiecount.level_kills + "/4";
		if(player.health >= 100 && Step_020_end == false)
		{
			Step_020_end = true;
			arrow_medkit.SetActive(false);
			StartCoroutine_Auto(Step_030());
		}
		if(Step_030_start == true)
		if((player_transform.transform.eulerAngles.y > 2 && player_transform.transform.eulerAngles.y < 10) || (player_transform.transform.eulerAngles.y < 358 && player_transform.transform.eulerAngles.y > 350))
		{
			Step_030_start = false;
			StartCoroutine_Auto(Step_040());
		}
		if(Step_040_start == true)
		if(player_transform.transform.position.x > -47 || player_transform.transform.position.x < -50 || player_transform.transform.position.z < 81 || player_transform.transform.position.z > 84)
		{
			Step_040_start = false;
			StartCoroutine_Auto(Step_060());
		}
		if(Step_045_start == true && button180_clicked == true)
		{
			Step_045_start = false;
			StartCoroutine_Auto(Step_050());
		}
		if(Step_050_start == true && Stuff.Tutorial_pickup_gun == true)
		{
			Step_050_start = false;
			StartCoroutine_Auto(Step_060());
		}
		// Stuff.tutorial_fire is reset to false in Step_060 just before the fire prompt, so only a
		// shot after the prompt counts. Waiting on audio.isPlaying keeps the next line from
		// cutting off the current one.
		if(Step_060_start == true && Stuff.tutorial_fire == true && audio.isPlaying == false)
		{
			Step_060_start = false;
			StartCoroutine_Auto(Step_070());
		}
		if(Step_070_start == true && zombiecount.Tutorial_1stzombie_dead == true && audio.isPlaying == false)
		{
			Step_070_start = false;
			StartCoroutine_Auto(Step_080());
		}
		// Continues only once the magazine holds ammo again, i.e. after buying ammo.
		if(Step_080_start == true && gun_script.ammoLeft > 0 && audio.isPlaying == false)
		{
			Step_080_start = false;
			StartCoroutine_Auto(Step_090());
		}
		if(Step_090_start == true && Stuff.Tutorial_trigger_1stzombie == true && audio.isPlaying == false)
		{
			Step_090_start = false;
			StartCoroutine_Auto(Step_100());
		}
		if(Step_100_start == true && zombiecount.Tutorial_1stzombie_dead == true)
		{
			Step_100_start = false;
			StartCoroutine_Auto(Step_110());
		}
		// Step_120 is a plain method, so it is called directly rather than started as a coroutine.
		if(Step_110_start == true && Stuff.Tutorial_trigger_2nd == true && audio.isPlaying == false)
		{
			Step_110_start = false;
			Step_120();
		}
		if(Step_120_played == false && Stuff.Tutorial_trigger_3rd == true && audio.isPlaying == false)
		{
			Step_120_played = true;
			StartCoroutine_Auto(Step_130());
		}
		if(zombiecount.Tutorial_3rdZombieA_dead == true && zombie3rd_A_audioplayed == false)
		{
			zombie3rd_A_audioplayed = true;
			StartCoroutine_Auto(Step_140());
		}
		if(zombiecount.Tutorial_3rdZombieB_dead == true && zombie3rd_B_audioplayed == false)
		{
			zombie3rd_B_audioplayed = true;
			StartCoroutine_Auto(Step_150());
		}
		// Step_150_start acts here as the guard for Step_160. It runs once, after both third-wave
		// zombies are dead, independently of the per-kill praise in Step_140 and Step_150.
		if(Step_150_start == false && zombiecount.Tutorial_3rdZombieB_dead == true && zombiecount.Tutorial_3rdZombieA_dead == true)
		{
			Step_150_start = true;
			StartCoroutine_Auto(Step_160());
		}
		if(last_zombie_triggered == false && Stuff.Tutorial_trigger_4th == true)
		{
			last_zombie_triggered = true;
			StartCoroutine_Auto(Step_170());
		}
		if(zombiecount.Tutorial_4thzombie_dead == true && zombie4th_audioplayed == false)
		{
			zombie4th_audioplayed = true;
			StartCoroutine_Auto(Step_180());
		}
		// Any grenade click is consumed by resetting the counter to 0. Step_190 then decides after
		// 3 seconds whether the grenade missed.
		if(zombiecount.times_grenadebutton_clicked > 0)
		{
			zombiecount.times_grenadebutton_clicked = 0;
			thatwasbad = true;
			arrow_grenade.SetActive(false);
			StartCoroutine_Auto(Step_190());
		}
		if(Stuff.Tutorial_boughtammo == true)
		arrow_buyammo.SetActive(false);
	}
	
	/// <summary>
	/// Runs after the medkit heal. It removes the faded overlay, explains looking, enables the
	/// right-side drag area and the tutorial controls, then arms the rotation check in Update.
	/// </summary>
	public virtual IEnumerator  Step_030()
	{
		fade_black.SetActive(false);
		yield return new WaitForSeconds(1.2f);
		audio.clip = okay;
		subtitle.text = Language.Get("STORE_OKAY");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(0.7f);
		audio.clip = G_imgonnahelpyou;
		subtitle.text = Language.Get("TUTORIAL_IMGOING");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.6f);
		audio.clip = H_butfirstletseemove;
		subtitle.text = Language.Get("TUTORIAL_BUTFIRST");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(2);
		audio.clip = I_dragrightscreen;
		subtitle.text = Language.Get("TUTORIAL_DRAGRIGHT");
		Stuff.new_subtitle = true;
		audio.Play();
		rightscreen.SetActive(true);
		arrow_rightscreen.SetActive(true);
		// Step_030_start is set last, after the controls are live, so the turn check cannot
		// trigger before the player has been told to drag.
		Stuff.Tutorial_controls_ON = true;
		Step_030_start = true;
	}
	
	/// <summary>
	/// Hides the look hint, then teaches walking. Clearing Stuff.turn_off_stick enables the left
	/// stick before the position check in Update is armed.
	/// </summary>
	public virtual IEnumerator  Step_040()
	{
		yield return new WaitForSeconds(1.5f);
		rightscreen.SetActive(false);
		arrow_rightscreen.SetActive(false);
		audio.clip = goodjob;
		subtitle.text = Language.Get("SUBTITLE_PRAISE_JOB");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(0.7f);
		audio.clip = J_trytowalk;
		subtitle.text = Language.Get("TUTORIAL_TRYWALK");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = K_useleftsidescreen;
		subtitle.text = Language.Get("TUTORIAL_USELEFT");
		Stuff.new_subtitle = true;
		audio.Play();
		leftscreen.SetActive(true);
		arrow_leftscreen.SetActive(true);
		Stuff.turn_off_stick = false;
		Step_040_start = true;
	}
	
	/// <summary>
	/// Introduces the 180-degree buttons and arms the check in Update that waits for
	/// button180_clicked.
	/// </summary>
	public virtual IEnumerator  Step_045()
	{
		yield return new WaitForSeconds(1);
		leftscreen.SetActive(false);
		arrow_leftscreen.SetActive(false);
		audio.clip = greatjob;
		subtitle.text = Language.Get("SUBTITLES_PRAISE_GREATJOB");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1);
		button180_left.SetActive(true);
		button180_right.SetActive(true);
		button180_left_arrow.SetActive(true);
		button180_right_arrow.SetActive(true);
		audio.clip = L_180buttons;
		subtitle.text = Language.Get("TUTORIAL_BUTTON180");
		Stuff.new_subtitle = true;
		audio.Play();
		Step_045_start = true;
	}
	
	/// <summary>
	/// Praises the player, sends them to find a weapon, and after 1.5 s arms the
	/// Stuff.Tutorial_pickup_gun check.
	/// </summary>
	public virtual IEnumerator  Step_050()
	{
		yield return new WaitForSeconds(0.6f);
		button180_left_arrow.SetActive(false);
		button180_right_arrow.SetActive(false);
		audio.clip = excellentwork;
		subtitle.text = Language.Get("SUBTITLES_PRAISE_EXCELLENT");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.3f);
		audio.clip = M_nowgofindweapon;
		subtitle.text = Language.Get("TUTORIAL_FINDWEAPON");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		Step_050_start = true;
	}
	
	/// <summary>
	/// Gives the gun by putting it in both weapon slots, sets zombiecount's first-zombie trigger,
	/// then enables firing and arms the fire check.
	/// </summary>
	public virtual IEnumerator  Step_060()
	{
		yield return new WaitForSeconds(1);
		leftscreen.SetActive(false);
		arrow_leftscreen.SetActive(false);
		audio.clip = greatjob;
		subtitle.text = Language.Get("SUBTITLES_PRAISE_GREATJOB");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1);
		audio.clip = gun_pickup_sound;
		audio.Play();
		player_weapons.weapons[0] = gun;
		player_weapons.weapons[1] = gun;
		yield return new WaitForSeconds(0.7f);
		audio.clip = N_lockload;
		subtitle.text = Language.Get("SUBTITLE_LOCKLOAD");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.2f);
		audio.clip = O_zombiehuntingtime;
		subtitle.text = Language.Get("SUBTITLES_WAVE_ZOMBIEHUNT");
		Stuff.new_subtitle = true;
		audio.Play();
		zombiecount.Tutorial_trigger_1stzombie = true;
		yield return new WaitForSeconds(2);
		// Cleared before the prompt so a shot fired earlier does not satisfy the check in Update.
		Stuff.tutorial_fire = false;
		audio.clip = P_pushbuttontofire;
		subtitle.text = Language.Get("TUTORIAL_BUTTONFIRE");
		Stuff.new_subtitle = true;
		audio.Play();
		Stuff.turn_off_fire = false;
		Step_060_start = true;
	}
	
	/// <summary>
	/// Prompts the player to shoot and then to buy ammo. The buy-ammo button is moved back into
	/// place with its arrow, and after 3 s the first-kill check in Update is armed.
	/// </summary>
	public virtual IEnumerator  Step_070()
	{
		yield return new WaitForSeconds(2);
		audio.clip = Y_shootthatzombie;
		subtitle.text = Language.Get("TUTORIAL_SHOOTZOMBIE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(2.5f);
		audio.clip = R_usebuttonbuyammo;
		subtitle.text = Language.Get("TUTORIAL_BUTTONBUYAMMO");
		Stuff.new_subtitle = true;
		audio.Play();
		Vector3 temp_trans = buyammo_button.transform.localPosition;
		temp_trans.y = -60;
		buyammo_button.transform.localPosition = temp_trans;
		arrow_buyammo.SetActive(true);
		yield return new WaitForSeconds(3);
		Step_070_start = true;
	}
	
	/// <summary>
	/// Starts Step_090 itself once the praise line begins, rather than waiting on a flag.
	/// </summary>
	public virtual IEnumerator  Step_080()
	{
		arrow_buyammo.SetActive(false);
		yield return new WaitForSeconds(1);
		audio.clip = goodjob;
		subtitle.text = Language.Get("SUBTITLE_PRAISE_JOB");
		Stuff.new_subtitle = true;
		audio.Play();
		StartCoroutine_Auto(Step_090());
	}
	
	/// <summary>
	/// Triggers the third-zombie wave at once, shows the mid waypoint, and arms the
	/// Stuff.Tutorial_trigger_1stzombie check. Four seconds later it adds a "stay sharp" line only
	/// if nothing is playing and that trigger is still false.
	/// </summary>
	public virtual IEnumerator  Step_090()
	{
		zombiecount.Tutorial_trigger_3rdzombies = true;
		yield return new WaitForSeconds(2);
		audio.clip = V_letsgetgoing;
		subtitle.text = Language.Get("SUBTITLES_GATHER_GETGOING");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = Z_bunchofzombies;
		subtitle.text = Language.Get("SUBTITLES_ALERT_BUNCH");
		Stuff.new_subtitle = true;
		audio.Play();
		mid_waypoint.DisplayStyle = Waypoint.Display.AlwaysOn;
		Step_090_start = true;
		yield return new WaitForSeconds(4);
		if(audio.isPlaying == false && Stuff.Tutorial_trigger_1stzombie == false)
		{
			audio.clip = X_staysharp;
			subtitle.text = Language.Get("SUBTITLE_STAYSHARP");
			Stuff.new_subtitle = true;
			audio.Play();
		}
	}
	
	/// <summary>
	/// Shows the kill counter and, after 3 s, arms the first-kill check that leads to Step_110.
	/// </summary>
	public virtual IEnumerator  Step_100()
	{
		yield return new WaitForSeconds(1);
		audio.clip = Y_shootthatzombie;
		subtitle.text = Language.Get("TUTORIAL_SHOOTZOMBIE");
		Stuff.new_subtitle = true;
		audio.Play();
		zombie_killcount.SetActive(true);
		yield return new WaitForSeconds(3);
		Step_100_start = true;
	}
	
	/// <summary>
	/// Praises the player, explains manual shooting, then after 4 s shows the second down icon (if
	/// assigned) and arms the second trigger check.
	/// </summary>
	public virtual IEnumerator  Step_110()
	{
		yield return new WaitForSeconds(1);
		audio.clip = excellentwork;
		subtitle.text = Language.Get("SUBTITLES_PRAISE_EXCELLENT");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = Z_manualshooting;
		subtitle.text = Language.Get("TUTORIAL_MANUALFIRE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(4);
		if(down_icon_2)
		down_icon_2.SetActive(true);
		Step_110_start = true;
	}
	
	/// <summary>
	/// Shows the third down icon if one is assigned. Step_160 does the same, so the icon appears
	/// whichever runs first.
	/// </summary>
	public virtual void  Step_120()
	{
		if(down_icon_3)
		down_icon_3.SetActive(true);
	}
	
	/// <summary>
	/// Shows the exit waypoint, enables zoom, then repeats "take out zombies" up to twice: after 5
	/// s if the audio is silent, and after another 15 s if it is still silent and fewer than 3
	/// kills are counted.
	/// </summary>
	public virtual IEnumerator  Step_130()
	{
		yield return new WaitForSeconds(1);
		audio.clip = B_carefulhearzombies;
		subtitle.text = Language.Get("TUTORIAL_CAREFULHEAR");
		Stuff.new_subtitle = true;
		audio.Play();
		exit_waypoint.DisplayStyle = Waypoint.Display.AlwaysOn;
		yield return new WaitForSeconds(3);
		audio.clip = C_usebuttontoaim;
		subtitle.text = Language.Get("TUTORIAL_BUTTONAIM");
		Stuff.new_subtitle = true;
		audio.Play();
		Stuff.turn_off_zoom = false;
		yield return new WaitForSeconds(5);
		if(audio.isPlaying == false)
		{
			audio.clip = D_takeoutzombies;
			subtitle.text = Language.Get("SUBTITLES_TAKEOUT");
			Stuff.new_subtitle = true;
			audio.Play();
		}
		yield return new WaitForSeconds(15);
		if(audio.isPlaying == false && zombiecount.level_kills < 3)
		{
			audio.clip = D_takeoutzombies;
			subtitle.text = Language.Get("SUBTITLES_TAKEOUT");
			Stuff.new_subtitle = true;
			audio.Play();
		}
	}
	
	/// <summary>
	/// Praise for a third-wave kill is skipped entirely, not queued, if another line is still
	/// playing 0.6 s after the kill.
	/// </summary>
	public virtual IEnumerator  Step_140()
	{
		yield return new WaitForSeconds(0.6f);
		if(audio.isPlaying == false)
		{
			audio.clip = E_niceshot;
			subtitle.text = Language.Get("SUBTITLES_PRAISE_NICESHOT");
			Stuff.new_subtitle = true;
			audio.Play();
		}
	}
	
	public virtual IEnumerator  Step_150()
	{
		yield return new WaitForSeconds(0.6f);
		if(audio.isPlaying == false)
		{
			audio.clip = greatjob;
			subtitle.text = Language.Get("SUBTITLES_PRAISE_GREATJOB");
			Stuff.new_subtitle = true;
			audio.Play();
		}
	}
	
	/// <summary>
	/// After both third-wave zombies die it urges the player on, shows the third down icon, and
	/// hides the mid waypoint.
	/// </summary>
	public virtual IEnumerator  Step_160()
	{
		yield return new WaitForSeconds(3);
		audio.clip = F_letskeepgoing;
		subtitle.text = Language.Get("SUBTITLES_PRAISE_KEEPGOING");
		Stuff.new_subtitle = true;
		audio.Play();
		if(down_icon_3)
		down_icon_3.SetActive(true);
		mid_waypoint.DisplayStyle = Waypoint.Display.NOT;
	}
	
	/// <summary>
	/// Spawns the fourth zombie through zombiecount first, then voices three lines over about 3 s
	/// and reveals the grenade button with the last one.
	/// </summary>
	public virtual IEnumerator  Step_170()
	{
		zombiecount.Tutorial_trigger_4thzombie = true;
		yield return new WaitForSeconds(1);
		audio.clip = G_thiszombielookstough;
		subtitle.text = Language.Get("TUTORIAL_LOOKSTOUGH");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(2);
		audio.clip = H_timetokickbutt;
		subtitle.text = Language.Get("SUBTITLES_WAVE_KICKBUTT");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.8f);
		audio.clip = I_usegrenade;
		subtitle.text = Language.Get("TUTORIAL_USEGRENADE");
		Stuff.new_subtitle = true;
		audio.Play();
		grenade_button.SetActive(true);
	}
	
	/// <summary>
	/// Ends the tutorial. It plays the completion music and lines, writes the starting items, the
	/// equipped gun and the larger equipment values into Stuff, then loads "BZO_map" 3 s after the
	/// last line starts.
	/// </summary>
	public virtual IEnumerator  Step_180()
	{
		yield return new WaitForSeconds(1.2f);
		audio.clip = J_thatwasawesome;
		subtitle.text = Language.Get("SUBTITLES_COMPLETE_AWESOME");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.8f);
		musicplayer.PlayMissionComplete();
		audio.clip = greatjob;
		subtitle.text = Language.Get("SUBTITLES_PRAISE_GREATJOB");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1);
		audio.clip = M_nowletsgetbackcamp;
		subtitle.text = Language.Get("TUTORIAL_CAMP");
		Stuff.new_subtitle = true;
		audio.Play();
		Stuff.items_list[1] = (string) ("s0");
		Stuff.items_check[1] = (string) ("41287");
		Stuff.weapons_equipped[0] = (string) ("gun1");
		Stuff.tech_slot_equipped[14] = (string) ("equ1");
		Stuff.equip[3] = (int) (3);
		Stuff.equip[23] = (int) (69);
		Stuff.tech_slot_equipped[15] = (string) ("equ3");
		Stuff.equip[5] = (int) (3);
		Stuff.equip[25] = (int) (75);
		yield return new WaitForSeconds(3);
		Application.LoadLevel("BZO_map");
	}
	
	/// <summary>
	/// Runs after each grenade click. If the fourth zombie is still alive after 3 s, it voices the
	/// failure and resets equip[5] and equip[25] to the values from Awake. It then calls EquipInit
	/// on the grenade button so the player can throw again.
	/// </summary>
	public virtual IEnumerator  Step_190()
	{
		yield return new WaitForSeconds(3);
		if(zombiecount.Tutorial_4thzombie_dead == false)
		{
			audio.clip = K_thatwasnotgood;
			subtitle.text = Language.Get("SUBTITLES_FAILED_NOTGOOD");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new WaitForSeconds(2);
			audio.clip = L_tryanothergrenade;
			subtitle.text = Language.Get("TUTORIAL_TRYANOTHER");
			Stuff.new_subtitle = true;
			audio.Play();
			Stuff.equip[5] = (int) (1);
			Stuff.equip[25] = (int) (25);
			grenade_equipscript.EquipInit();
		}
	}
	
	public virtual void  Main()
	{
	}
}
