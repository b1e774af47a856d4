using UnityEngine;

/// <summary>
/// Knocks an enemy's body back the way ImpactReceiver pushes the player: a hit sets force and
/// calls AddImpactZombie with the direction away from the player; the push then fades out.
/// </summary>
[System.Serializable]
public class ImpactReceiver_zombie : MonoBehaviour
{
	public Vector3 impact = Vector3.zero;
	public float force;

	public virtual void AddImpactZombie(Vector3 dir)
	{
		if (force > 100)
			force = 100;
		dir.Normalize();
		dir.y = 0;
		impact = dir.normalized * force;
	}

	public virtual void Update()
	{
		if (impact != Vector3.zero)
		{
			if (impact.magnitude > .2f)
			{
				transform.position += impact * Time.deltaTime;
				impact = Vector3.Lerp(impact, Vector3.zero, 5 * Time.deltaTime);
			}
			else
				impact = Vector3.zero;
		}
	}
}
