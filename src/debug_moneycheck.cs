/// <summary>
/// debug_moneycheck.
/// </summary>
[System.Serializable]
public class debug_moneycheck : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
		((UILabel)this.GetComponent(typeof(UILabel))).text = "" + 
			Stuff.mg_player_array[10] + ", " + 
			Stuff.mg_bin_array[4] + ", " + 
			Stuff.mg_bin_array[5] + " / " + 
			Stuff.mg_player_array[10] + ", " + 
			(Stuff.mg_bin_array[4] / 9 - 1283) + ", " + 
			((Stuff.mg_bin_array[5] - 15987) / 7);
	}
}
