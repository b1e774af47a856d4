/// <summary>
/// debug_inventorycheck.
/// </summary>
[System.Serializable]
public class debug_inventorycheck : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The screen resolutions.
	/// </summary>
	public UnityEngine.Resolution[] resolutions;

	/// <summary>
	/// The text.
	/// </summary>
	public UILabel thistext;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start()
	{
		// Caches the list of resolutions the screen reports, read once at start.
		resolutions = UnityEngine.Screen.resolutions;
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
		// Rebuilds the label every frame from the shared Stuff values, so changes appear
		// immediately. It shows ad counters, the equipped weapon, armor, helmet and shoe codes,
		// the store category, raw and encoded XP fields and mg_bin_array[2]. Because values are
		// concatenated as text, an empty code shows nothing after its label.
		thistext.text = "Stuff.tapjoy_award: " + Stuff.tapjoy_award + 
						"\nStuff.show_ad_counter:  " + Stuff.show_ad_counter +
						"\nStuff.debug:  " + Stuff.debug +
						
						"\n\nStuff.weapons_equipped[0]   " + Stuff.weapons_equipped[0] +
						"\nStuff.weapons_equipped[1]   " + Stuff.weapons_equipped[1] + 
						"\nStuff.armor_equipped    " + Stuff.armor_equipped +
						"\nStuff.helmet_equipped   " + Stuff.helmet_equipped +
						"\nStuff.shoes_equipped   " + Stuff.shoes_equipped +

						"\n\nStuff.store_category:  " + Stuff.store_category +
						
						"\n\nStuff.mg_player_array[0]:  " + Stuff.mg_player_array[0] +
						"\nStuff.equip[1]:  " + Stuff.equip[1] +
						"\nStuff.xp_before_check:  " +  Stuff.xp_before_check +
						"\nStuff.debug_add_xp:  " + Stuff.debug_add_xp +
						
						"\n\nStuff.mg_bin_array[2]:  " + Stuff.mg_bin_array[2] +
						
						"\n\nStuff.store_category  " + Stuff.store_category +
						"\nStuff.selected_item   " + Stuff.selected_item;
	}
}
