/// <summary>
/// debug_player_equiped.
/// </summary>
[System.Serializable]
public class debug_player_equiped : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
		((UILabel)this.GetComponent(typeof(UILabel))).text = "W1: " + Stuff.weapons_equipped[0] + "  W2: " + Stuff.weapons_equipped[1] + "A: " + Stuff.armor_equipped + "H: " + Stuff.helmet_equipped;
	}
}
