/// <summary>
/// display_hex128.
/// </summary>
[System.Serializable]
public class display_hex128 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
		// Gold is shown only while it equals both mg_bin_array[7] / 6 - 1457 and (mg_bin_array[10]
		// - 2763) / 13, using integer division.
		if(Stuff.mg_player_array[11] == ((Stuff.mg_bin_array[7]) / 6 - 1457) && Stuff.mg_player_array[11] == ((Stuff.mg_bin_array[10]) - 2763) / 13)
		{
			((UILabel)this.GetComponent(typeof(UILabel))).text = "" + Stuff.mg_player_array[11];
		}
		else
		{
			((UILabel)this.GetComponent(typeof(UILabel))).text = "";
			Stuff.mg_player_array[11] = 1;
			UnhckE();
		}
	}

	/// <summary>
	/// Un the hack.
	/// </summary>
	public virtual void UnhckE()
	{
		// Rebuilds gold from the first encoded copy and zeroes it when the second copy gives a
		// different value.
		Stuff.mg_player_array[11] = ((Stuff.mg_bin_array[7]) / 6 - 1457);
		if(Stuff.mg_player_array[11] != ((Stuff.mg_bin_array[10]) - 2763) / 13) Stuff.mg_player_array[11] = 0;
	}
}
