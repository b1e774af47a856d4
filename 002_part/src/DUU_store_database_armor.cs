using UnityEngine;

/// <summary>
/// The armour store's price holder: the encoded price pair (bin, aws) of the item the store list
/// has centred.
/// </summary>
[System.Serializable]
public class DUU_store_database_armor : MonoBehaviour
{
	public int bin;
	public int aws;
}
