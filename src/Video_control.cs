/*
 * Grants a reward after a rewarded video ad, and shows or hides the video button based on internet
 * reachability and a daily view limit. Start loads the last reward day from Stuff.equip[0] and
 * polls CheckForVideo every half second. Update waits for Stuff.vungle_step to reach 2 with
 * video_ad_started set. SelectPrize then picks a reward, and AwardPrize grants and shows it, as
 * vungle_step moves through 3 to 4.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Video_control : MonoBehaviour
{
	public GameObject video_ad_panel;
	public GameObject group_ON;
	public GameObject group_OFF;
	public int random_selected_item;
	public int selected_tier;
	public int equip_select;
	public UISprite equip_sprite;
	public UISprite currency_sprite;
	public UILabel amount_label;
	public int amount_reward;
	public GameObject equip_sprite_obj;
	public GameObject currency_sprite_obj;
	public UILabel no_video_descrip;
	public int day_of_year;
	private int memory;
	private int memory_money;
	private string network_on;

	public virtual void  Start()
	{
		day_of_year = DateTime.Now.DayOfYear;
		Stuff.current_day_of_year = Stuff.equip[0];
		InvokeRepeating("CheckForVideo", 0.1f, 0.5f);
	}

	public virtual void  CheckForVideo()
	{
		// The reachability enum's name is compared as text; any state other than NotReachable
		// counts as online.
		network_on = string.Empty + Application.internetReachability;
		
		if (network_on == "NotReachable")
		{
			group_ON.SetActive(false);
			group_OFF.SetActive(true);
			no_video_descrip.text = Language.Get("ERROR_ERROR") + "\n" + Language.Get("ERROR_INTERNET");
		}
		else
		{
			// The video is offered only while fewer than two views are counted for the day and an
			// ad is ready.
			if (Stuff.ad_view_count < 2)
			{
				if (Stuff.is_videoAd_ready)
				{
					group_ON.SetActive(true);
					group_OFF.SetActive(false);
				}
				else
				{
					group_ON.SetActive(false);
					group_OFF.SetActive(true);
					no_video_descrip.text = Language.Get("VIDEO_NOVIDEO");
				}
			}
			else
			{
				group_ON.SetActive(false);
				group_OFF.SetActive(true);
				no_video_descrip.text = Language.Get("VIDEO_NOVIDEO");
			}
		}
	}

	public virtual void  Update()
	{
		if (Stuff.vungle_step == 2 && Stuff.video_ad_started)
		{
			// The flag is cleared before SelectPrize, so the reward is granted once rather than on
			// every frame while the step stays 2.
			Stuff.video_ad_started = false;
			SelectPrize();
		}
	}

	public virtual void  SelectPrize()
	{
		Stuff.vungle_step = 3;

		// On a new day the first prize is always item 0, equipment, and the daily count restarts
		// at 1.
		if (Stuff.current_day_of_year != day_of_year)
		{
			random_selected_item = 0;
			Stuff.current_day_of_year = day_of_year;
			Stuff.ad_view_count = 1;
		}
		else
		{
			// Integer Random.Range excludes the upper bound. With 1 session view the roll is 0 to
			// 5: equipment and gold are each 1 in 6, and money is 4 in 6. Session views wrap from
			// 3 back to 0, so the upper bound is at most 10.
			random_selected_item = UnityEngine.Random.Range(0, 4 + Stuff.session_video_views * 2);
			Stuff.ad_view_count++;
		}

		Stuff.session_video_views++;

		if (Stuff.session_video_views > 3)
		{
			Stuff.session_video_views = 0;
		}

		AwardPrize();
		// Storing today in equip[0] lets the next Start tell a new day from the same one.
		Stuff.equip[0] = day_of_year;
	}

	/// <summary>
	/// A roll of 0 grants one equipment item, 1 grants 1 or 2 gold, and anything higher grants
	/// money. The prize panel then moves into view and a sound plays.
	/// </summary>
	public virtual void  AwardPrize()
	{
		if (random_selected_item == 0)
		{
			// Tier 0, a 1 in 4 chance, picks item 4 or 5; the other tiers pick 0 to 3.
			selected_tier = UnityEngine.Random.Range(0, 4);
			
			if (selected_tier == 0)
			{
				equip_select = UnityEngine.Random.Range(4, 6);
			}
			else
			{
				equip_select = UnityEngine.Random.Range(0, 4);
			}
			
			equip_sprite_obj.SetActive(true);
			currency_sprite_obj.SetActive(false);
			amount_label.text = string.Empty;
					
			int selected_equip = equip_select;

			switch (selected_equip)
			{
				case 0:
					// Each case increments a count slot and rewrites its companion slot as that
					// count times the companion's index. For example, a count of 3 in equip[3]
					// gives equip[23] = 69.
					Stuff.equip[3]++;
					Stuff.equip[23] = Stuff.equip[3] * 23;
					equip_sprite.spriteName = "equ1";
					equip_sprite_obj.transform.localScale = new Vector2(250, 267) * 0.8f;
					break;

				case 1:
					Stuff.equip[4]++;
					Stuff.equip[24] = Stuff.equip[4] * 24;
					equip_sprite.spriteName = "equ2";
					equip_sprite_obj.transform.localScale = new Vector2(154, 280) * 0.8f;
					break;

				case 2:
					Stuff.equip[5]++;
					Stuff.equip[25] = Stuff.equip[5] * 25;
					equip_sprite.spriteName = "equ3";
					equip_sprite_obj.transform.localScale = new Vector2(171, 280) * 0.8f;
					break;

				case 3:
					Stuff.equip[7]++;
					Stuff.equip[27] = Stuff.equip[7] * 27;
					equip_sprite.spriteName = "equ5";
					equip_sprite_obj.transform.localScale = new Vector2(320, 165) * 0.8f;
					break;

				case 4:
					Stuff.equip[6]++;
					Stuff.equip[26] = Stuff.equip[6] * 26;
					equip_sprite.spriteName = "equ4";
					equip_sprite_obj.transform.localScale = new Vector2(300, 276) * 0.8f;
					break;

				case 5:
					Stuff.equip[8]++;
					Stuff.equip[28] = Stuff.equip[8] * 28;
					equip_sprite.spriteName = "equ6";
					equip_sprite_obj.transform.localScale = new Vector2(320, 296) * 0.8f;
					break;
			}
		}
		else
		{
			if (random_selected_item == 1)
			{
				equip_sprite_obj.SetActive(false);
				currency_sprite_obj.SetActive(true);
				currency_sprite.spriteName = "gold_bars_icon_A";
				amount_reward = UnityEngine.Random.Range(1, 3);
				
				if (amount_reward > 2)
				{
					amount_reward = 2;
				}
				
				if (amount_reward < 1)
				{
					amount_reward = 1;
				}
				
				amount_label.text = string.Empty + amount_reward;
				// Slots 7 and 10 are each rewritten from the other's previous value plus the
				// reward, so slot 7 is saved in memory before it is overwritten.
				memory = Stuff.mg_bin_array[7];
				Stuff.mg_player_array[11] = ((Stuff.mg_bin_array[10] - 2763) / 13) + amount_reward;
				Stuff.mg_bin_array[7] = (((Stuff.mg_bin_array[10] - 2763) / 13) + amount_reward + 1457) * 6;
				Stuff.mg_bin_array[10] = ((memory / 6 - 1457) + amount_reward) * 13 + 2763;
			}
			else
			{
				equip_sprite_obj.SetActive(false);
				currency_sprite_obj.SetActive(true);
				currency_sprite.spriteName = "money_icon_A";
				// Money is ten times a roll from 4 times up to just under 8 times the player
				// level, clamped to 75 to 2000. Level 5 gives 200 to 390; level 0 gives 0, which
				// is raised to 75.
				amount_reward = 10 * UnityEngine.Random.Range(Stuff.player_level * 4, Stuff.player_level * 8);
				
				if (amount_reward > 2000)
				{
					amount_reward = 2000;
				}
				
				if (amount_reward < 75)
				{
					amount_reward = 75;
				}
				
				amount_label.text = string.Empty + amount_reward;
				// As with gold, slots 4 and 5 are rebuilt from each other's previous values plus
				// the reward, so slot 4 is saved first.
				memory_money = Stuff.mg_bin_array[4];
				Stuff.mg_player_array[10] = ((Stuff.mg_bin_array[5] - 15987) / 7) + amount_reward;
				Stuff.mg_bin_array[4] = (((Stuff.mg_bin_array[5] - 15987) / 7) + amount_reward + 1283) * 9;
				Stuff.mg_bin_array[5] = ((memory_money / 9 - 1283) + amount_reward) * 7 + 15987;
			}
		}
		
		video_ad_panel.transform.localPosition = new Vector3(0, 0, -45);
		audio.Play();
		Stuff.vungle_step = 4;
	}

	public virtual void  Main()
	{
	}
}
