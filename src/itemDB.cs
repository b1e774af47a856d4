using UnityEngine;

/// <summary>
/// The item catalogue, one slot per item ID (guns 1-33, armour, helmets and shoes 36-74,
/// utilities and events 75-91); _itemDB_init fills it.
/// </summary>
public class itemDB
{
	public const int size = 92;
	public static string[] name = new string[size];
	public static string[] hgc = new string[size];
	public static string[] sprite = WeaponSprites();
	public static Vector2[] spriteSize = new Vector2[size];
	public static int[] cashprice = new int[size];
	public static int[] bin = new int[size];
	public static int[] aws = new int[size];
	public static int[] goldprice = new int[size];
	public static int[] lux = new int[size];
	public static int[] na = new int[size];
	public static int[] lvl_unlock = new int[size];
	public static int[] clipsize = new int[size];
	public static int[] ammo_cost = new int[size];
	public static float[] damage = new float[size];
	public static float[] firerate = new float[size];
	public static float[] range = new float[size];
	public static float[] accuracy = new float[size];
	public static float[] weight = new float[size];
	public static float[] reloadspeed = new float[size];
	public static int[] healthboost = new int[size];
	public static float[] reloadboost = new float[size];
	public static float[] speedboost = new float[size];
	public static float[] accuracyboost = new float[size];

	/// <summary>Weapon sprite names by ID, as the loadout names them: "gun1" to "gun33".</summary>
	static string[] WeaponSprites()
	{
		string[] sprites = new string[size];
		for (int i = 1; i <= 33; i++) sprites[i] = "gun" + i;
		return sprites;
	}
}
