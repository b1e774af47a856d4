// Stand-in for the Control Freak touch-input kit: its buttons are held or released by the host
// (the example's press/release), and the demo character and game scripts hold the settings the
// game's scripts write.
using UnityEngine;

public static class CFInput
{
	public static bool GetButton(string name) { return Input.GetButton(name); }
	public static bool GetButtonDown(string name) { return Input.GetButtonDown(name); }
	public static bool GetButtonUp(string name) { return Input.GetButtonUp(name); }
}

/// <summary>The touch controller's character settings: walk speeds and aim.</summary>
public class DemoFppCharaJS : MonoBehaviour
{
	public float walkSpeed = 4.5f;
	public float strafeSpeed = 4.5f;
	public float horzAimSpeed = 1f;
	public float vertAimSpeed = 1f;
	public float aimSensitivity = 0.5f;
	public float aimSmoothingTime = 0.1f;
}

/// <summary>The touch controller's game object; the game enables and disables it.</summary>
public class DemoFppGameJS : MonoBehaviour
{
}
