using UnityEngine;

/// <summary>
/// The player's links to the hit boxes of the seven melee weapons (IDs 27 to 33).
/// </summary>
[System.Serializable]
public class melee_hitboxes : MonoBehaviour
{
	public HitBox mel_A_HitBox;
	public HitBox mel_B_HitBox;
	public HitBox mel_C_HitBox;
	public HitBox mel_D_HitBox;
	public HitBox mel_E_HitBox;
	public HitBox mel_F_HitBox;
	public HitBox mel_G_HitBox;
}
