/// <summary>
/// display_error18.
/// </summary>
[System.Serializable]
public class display_error18 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
		// Money is shown only when both encoded copies agree with it. For example, 100 needs
		// mg_bin_array[4] = 12447 (12447 / 9 - 1283) and mg_bin_array[5] = 16687 ((16687 - 15987)
		// / 7).
		if(Stuff.mg_player_array[10] == (Stuff.mg_bin_array[4] / 9 - 1283) && Stuff.mg_player_array[10] == ((Stuff.mg_bin_array[5] - 15987) / 7))
		{
			((UILabel)this.GetComponent(typeof(UILabel))).text = "" + Stuff.mg_player_array[10];
		}
		else
		{
			((UILabel)this.GetComponent(typeof(UILabel))).text = "";
			Stuff.mg_player_array[10] = 1;
			UnhckE();
		}
	}

	/// <summary>
	/// Un the hack.
	/// </summary>
	public virtual void UnhckE()
	{
		// Restores money from the first encoded copy, then zeroes it if the second copy disagrees.
		Stuff.mg_player_array[10] = (Stuff.mg_bin_array[4] / 9 - 1283);
		if(Stuff.mg_player_array[10] !=  ((Stuff.mg_bin_array[5] - 15987) / 7)) Stuff.mg_player_array[10] = 0;
	}
}
