using System;
using UnityEngine;

/// <summary>
/// Stores this object's name as the selected inventory item, so the scene object name is the item
/// key.
/// </summary>
[Serializable]
public class current_inventory_item : MonoBehaviour 
{
    public void OnClick()
	{
			// set current
			Stuff.inventory_item = gameObject.name;
            // report back to panel that item is selected
            Stuff.inventory_item_selected = true;
						
			// Logs every click, including repeat clicks on the same item.
			Debug.Log("inventory_item clicked: " + gameObject.name);
    }
}
