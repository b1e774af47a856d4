/// <summary>
/// debug_addmoney.
/// </summary>
[System.Serializable]
public class debug_addmoney : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Raises the click event.
	/// </summary>
	public virtual void OnClick()
	{
		// Index 10 holds money and index 11 holds gold; their encoded copies are raised too, or
		// the balance labels rebuild the old balance from them.
		Stuff.mg_player_array[10] = Stuff.mg_player_array[10] + 7000;
		Stuff.mg_player_array[11] = Stuff.mg_player_array[11] + 7000;
		int memory = Stuff.mg_bin_array[4];
		Stuff.mg_bin_array[4] = (((Stuff.mg_bin_array[5] - 15987) / 7) + 7000 + 1283) * 9;
		Stuff.mg_bin_array[5] = ((memory / 9 - 1283) + 7000) * 7 + 15987;
		memory = Stuff.mg_bin_array[7];
		Stuff.mg_bin_array[7] = (((Stuff.mg_bin_array[10] - 2763) / 13) + 7000 + 1457) * 6;
		Stuff.mg_bin_array[10] = ((memory / 6 - 1457) + 7000) * 13 + 2763;
		Stuff.tech_inv[0] = 25;
	}
}
