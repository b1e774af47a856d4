/*
 * Holds one item name string as a serialized field, with no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class store_item_name : MonoBehaviour {
	public string item_name;
}
