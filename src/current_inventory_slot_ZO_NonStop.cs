using UnityEngine;

/// <summary>
/// current_inventory_slot_ZO_NonStop.
/// </summary>
[System.Serializable]
public class current_inventory_slot_ZO_NonStop : MonoBehaviour
{
	/// <summary>
	/// The NonStop image.
	/// </summary>
	public UISprite nonstop_image;

	/// <summary>
	/// The metalbackground.
	/// </summary>
	public Transform metalbackground;

	/// <summary>
	/// Set the flag to true after resizing the background and change color of the sprite 
	/// and so it won't get into the nonstop_set check every frame. Stops executing after it is true.
	/// </summary>
	public bool nonstop_set;
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
		// Resets the Non-stop hightligh frame.
		if(Stuff.inventory_slot != this.name) this.transform.Find("Background_highlight").transform.localScale = new Vector2(0, 0);

		// Once the completion check has passed, the flag stops it from running again on later
		// frames.
		if(!nonstop_set)
		{
			// Reviewing weather the game has been finished is done with the directory and the obtained items list. The name and value of the item must match.
			if(Stuff.equip[41] == 48 &&	Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351")
			{
				// As the conditions had fulfilled, it resizes the frame background, hightlighting the NonStop always.
				nonstop_set = true;
				// The highlight frame is permanently enlarged, and the icon is shown at full
				// color.
				metalbackground.localScale = new Vector3(220, 100, 1);
				nonstop_image.color = new Color32(255, 255, 255, 255);
			}
		}
	}
		
	/// <summary>
	/// Raises the click event. Works with the prior finished condition.
	/// </summary>
	public virtual void OnClick()
	{
		// After completion the slot cannot be selected, so clicking it does not change the current
		// selection.
		if(Stuff.equip[41] == 48 && Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351") return;
		
		Stuff.inventory_slot = this.name;
		Stuff.inventory_button_clicked = true;
		this.transform.Find("Background_highlight").transform.localScale = new Vector2(220, 100);
	}
}
