using UnityEngine;

/// <summary>
/// The armour store's price holder: works as the guns store's does, for armour, helmets and shoes.
/// </summary>
[System.Serializable]
public class DUU_store_database_armor : DUU_store_database_guns
{
}
