/// <summary>
/// facebook_button_update.
/// </summary>
[System.Serializable]
public class facebook_button_update : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The button text.
	/// </summary>
	public UILabel facebook_panel_buttontext;
	
	/// <summary>
	/// The descriptext.
	/// </summary>
	public UILabel facebook_panel_descriptext;
	
	/// <summary>
	/// The money sprite.
	/// </summary>
	public UnityEngine.GameObject facebook_panel_moneysprite;

	/// <summary>
	/// The english_font.
	/// </summary>
	public UIFont english_font;

	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start()
	{
		// Sets the panel once at start, then repeats the check every 0.2 s from time zero. This
		// way a change to mg_bin_array[2] made later is picked up.
		InitFreePanel();
		InvokeRepeating("FreqInvoke", 0, 0.2f);
	}

	/// <summary>
	/// Inits the free panel.
	/// </summary>
	public virtual void InitFreePanel()
	{
		// Any of these three values switches the panel to its thank-you state and hides the money
		// reward. Otherwise the panel is left as it is.
		if(Stuff.mg_bin_array[2] == 4362631 || Stuff.mg_bin_array[2] == 8645354 || Stuff.mg_bin_array[2] == 4362622)
		{
			facebook_panel_buttontext.text = "Facebook";
			facebook_panel_descriptext.text = Language.Get("FACEBOOK_THANKS");
			facebook_panel_moneysprite.SetActive(false);
		}
	}

	/// <summary>
	/// Frequencies the invoke.
	/// </summary>
	public virtual void FreqInvoke()
	{
		if(Stuff.mg_bin_array[2] == 4362631 || Stuff.mg_bin_array[2] == 8645354 || Stuff.mg_bin_array[2] == 4362622)
		{
			// Reapplies the English font on every tick, so the fixed "Facebook" text always
			// renders in that font.
			facebook_panel_buttontext.font = english_font;
			facebook_panel_buttontext.text = "Facebook";
			
			facebook_panel_descriptext.text = Language.Get("FACEBOOK_THANKS");
			facebook_panel_moneysprite.SetActive(false);
		}
	}
}
