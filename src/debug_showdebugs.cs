/// <summary>
/// debug_showdebugs.
/// </summary>
[System.Serializable]
public class debug_showdebugs : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The debugs node.
	/// </summary>
	public UnityEngine.GameObject debugs_node;
	
	/// <summary>
	/// The debugs on.
	/// </summary>
	public bool debugs_on;

	/// <summary>
	/// The xp_memory.
	/// </summary>
	public int xp_memory;

	/// <summary>
	/// Raises the click event.
	/// </summary>
	public virtual void OnClick()
	{
		// equip[1] stores XP as (xp + 1287) × 3. For example, 100 XP is stored as 4161. This line
		// recovers the plain value.
		xp_memory = Stuff.equip[1] / 3 - 1287;

		Stuff.mg_player_array[0] = Stuff.mg_player_array[0] + 3000;
		xp_memory = xp_memory + 3000;

		// Re-encodes the stored value after adding 3000, so it stays consistent with
		// mg_player_array[0].
		Stuff.equip[1] = (xp_memory + 1287) * 3;
		Stuff.xp_before_check = Stuff.mg_player_array[0];
	}
}
