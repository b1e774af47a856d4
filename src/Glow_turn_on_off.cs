/*
 * Declares a component with no fields or methods, so attaching it has no effect.
 */
using UnityEngine;

[System.Serializable]
public class Glow_turn_on_off : MonoBehaviour
{
	
	
}
