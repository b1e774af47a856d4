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
		// Index 10 holds money and index 11 holds gold.
		Stuff.mg_player_array[10] = Stuff.mg_player_array[10] + 7000;
		Stuff.mg_player_array[11] = Stuff.mg_player_array[11] + 7000;
		Stuff.tech_inv[0] = 25;
	}
}
