/// <summary>
/// debug_missionend_goldcheck.
/// </summary>
[System.Serializable]
public class debug_missionend_goldcheck : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
		((UILabel)this.GetComponent(typeof(UILabel))).text = "gold check:  " + 
		Stuff.mg_player_array[11] + ", " + 
		Stuff.mg_bin_array[7] + ", " + 
		Stuff.mg_bin_array[10];
	}
}
