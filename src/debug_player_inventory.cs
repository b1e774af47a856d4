/// <summary>
/// debug_player_inventory.
/// </summary>
[System.Serializable]
public class debug_player_inventory : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
		((UILabel)this.GetComponent(typeof(UILabel))).text = "Stuff.weapons_equipped[0]\n" + 
			Stuff.weapons_equipped[0] + "\n" + 
			"Stuff.weapons_equipped[1]\n" + 
			Stuff.weapons_equipped[1] + "\n" + 
			"Stuff.armor_equipped\n" +
			Stuff.armor_equipped +"\n" +
			"Stuff.helmet_equipped\n" + 
			Stuff.helmet_equipped + "\n" +
			"Stuff.tech_slot_equipped[0]\n" + 
			Stuff.tech_slot_equipped[0] + "\n" +
			"Stuff.tech_slot_equipped[1]\n" + 
			Stuff.tech_slot_equipped[1] + "\n" +
			"Stuff.tech_slot_equipped[2]\n" + 
			Stuff.tech_slot_equipped[2] + "\n" +
			"Stuff.tech_slot_equipped[3]\n" + 
			Stuff.tech_slot_equipped[3] + "\n" +
			"Stuff.tech_slot_equipped[4]\n" + 
			Stuff.tech_slot_equipped[4] + "\n" +
			"Stuff.tech_slot_equipped[5]\n" + 
			Stuff.tech_slot_equipped[5] + "\n" +
			"Stuff.tech_slot_equipped[6]\n" + 
			Stuff.tech_slot_equipped[6] + "\n" +
			"Stuff.tech_slot_equipped[7]\n" + 
			Stuff.tech_slot_equipped[7] + "\n";
	}
}
