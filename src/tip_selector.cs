/*
 * Puts one random localized tip into this object's label when the scene starts. Awake loads every
 * tip array from Language keys through Main, so the arrays are full before Start picks a tier: a
 * general tip, a reminder, or a tip matching Stuff.mission_type.
 */
using UnityEngine;

[System.Serializable]
public class tip_selector : MonoBehaviour {
	/// <summary>
	/// Sizes match the indices Main writes; an inspector-set array shorter than that would make
	/// Main throw IndexOutOfRangeException.
	/// </summary>
	public string[] general_tips = new string[8];
	public string[] reminders = new string[5];
	
	public string[] attack_tips = new string[2];
	public string[] survive_tips = new string[1];
	public string[] gather_tips = new string[2];
	public string[] rescue_tips = new string[3];
	public string[] sniper_tips = new string[3];
	public string[] boss_tips = new string[1];
	
	public int selection = 0;
	public int tier_selection = 0;
	
	public UILabel text;
	
	public virtual void Awake () {
		text = ((UILabel)gameObject.GetComponent(typeof(UILabel)) as UILabel);
		Main();
	}
	
	public virtual void Start () {
		// Integer Random.Range excludes its upper bound, so tier is 0 to 3: 0 and 1 each give a
		// quarter chance of a general tip or a reminder, and 2 or 3 give mission tips half the
		// time.
		tier_selection = UnityEngine.Random.Range(0, 4);
		
		if (tier_selection == 0){
			Select_GeneralTip();
		}
		else if (tier_selection == 1){
			Select_Reminders();
		}
		else if (tier_selection > 1){
			Select_MissionTip();
		}
	}
	
	public virtual void Select_GeneralTip () {
		// The index runs from 0 to Length - 1, e.g. 0 to 7 for the eight general tips.
		selection = UnityEngine.Random.Range(0, general_tips.Length);
		text.text = ""+general_tips[selection];
	}
	
	public virtual void Select_Reminders () {
		selection = UnityEngine.Random.Range(0, reminders.Length);
		text.text = ""+reminders[selection];
	}
	
	public virtual void Select_MissionTip () {
		if (Stuff.mission_type == "ATTACK"){
			selection = UnityEngine.Random.Range(0, attack_tips.Length);
			text.text = ""+attack_tips[selection];
		}
		else if (Stuff.mission_type == "SURVIVE"){
			selection = UnityEngine.Random.Range(0, survive_tips.Length);
			text.text = ""+survive_tips[selection];
		}
		else if (Stuff.mission_type == "GATHER"){
			selection = UnityEngine.Random.Range(0, gather_tips.Length);
			text.text = ""+gather_tips[selection];
		}
		else if (Stuff.mission_type == "RESCUE"){
			selection = UnityEngine.Random.Range(0, rescue_tips.Length);
			text.text = ""+rescue_tips[selection];
		}
		else if (Stuff.mission_type == "DEFEND"){
			Select_GeneralTip();
		}
		else if (Stuff.mission_type == "SNIPER"){
			selection = UnityEngine.Random.Range(0, sniper_tips.Length);
			text.text = ""+sniper_tips[selection];
		}
		else if (Stuff.mission_type == "BOSS"){
			selection = UnityEngine.Random.Range(0, boss_tips.Length);
			text.text = ""+boss_tips[selection];
		}
	}
	
	/// <summary>
	/// Fills each array by fixed index from Language.Get; because Awake calls it, it runs before
	/// any selection.
	/// </summary>
	public virtual void Main () {
		general_tips[0] = Language.Get("TIP_GENERAL_0");
		general_tips[1] = Language.Get("TIP_GENERAL_1");
		general_tips[2] = Language.Get("TIP_GENERAL_2");
		general_tips[3] = Language.Get("TIP_GENERAL_3");
		general_tips[4] = Language.Get("TIP_GENERAL_4");
		general_tips[5] = Language.Get("TIP_GENERAL_5");
		general_tips[6] = Language.Get("TIP_GENERAL_6");
		general_tips[7] = Language.Get("TIP_GENERAL_7");
		
		reminders[0] = Language.Get("TIP_REMINDER_0");
		reminders[1] = Language.Get("TIP_REMINDER_1");
		reminders[2] = Language.Get("TIP_REMINDER_2");
		reminders[3] = Language.Get("TIP_REMINDER_3");
		reminders[4] = Language.Get("TIPS_LOW_4");
		
		attack_tips[0] = Language.Get("TIP_ATTACK_0");
		attack_tips[1] = Language.Get("TIP_ATTACK_1");
		survive_tips[0] = Language.Get("TIP_SURVIVE_0");
		gather_tips[0] = Language.Get("TIP_GATHER_0");
		gather_tips[1] = Language.Get("TIP_GATHER_1");
		rescue_tips[0] = Language.Get("TIP_RESCUE_0");
		rescue_tips[1] = Language.Get("TIP_RESCUE_1");
		rescue_tips[2] = Language.Get("TIP_RESCUE_2");
		sniper_tips[0] = Language.Get("TIP_SNIPER_0");
		sniper_tips[1] = Language.Get("TIP_SNIPER_1");
		sniper_tips[2] = Language.Get("TIP_SNIPER_2");
		boss_tips[0] = Language.Get("TIP_BOSS_0");
	}
}
