using UnityEngine;

/// <summary>
/// An equipment button in the mission HUD (grenade, medkit, ...): slot is its count in
/// Stuff.equip, which is checked against its pair at slot + 20 (count × (slot + 20)).
/// </summary>
[System.Serializable]
public class button_equipment : MonoBehaviour
{
	public int slot;
	public UILabel count_label;

	public virtual void Start()
	{
		EquipInit();
	}

	/// <summary>Shows the count while it agrees with its check; the button is hidden when none is left.</summary>
	public virtual void EquipInit()
	{
		int count = Stuff.equip[slot] * (slot + 20) == Stuff.equip[slot + 20] ? Stuff.equip[slot] : 0;
		if (count_label != null) count_label.text = "" + count;
		gameObject.SetActive(count > 0);
	}
}
