/*
 * Returns a blocker object to its rest position (-2000, 0, -40) 1.2 seconds after anything moves
 * it away. reset_activated keeps Update from starting a second timer while one is still waiting.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blocker_reset_timer : MonoBehaviour
{
	public Transform blocker_transform;
	public bool reset_activated;

	public virtual void  Awake()
	{
		blocker_transform = transform;
	}

	public virtual IEnumerator ResetBlocker()
	{
		yield return new WaitForSeconds(1.2f);
		blocker_transform.localPosition = new Vector3(-2000, 0, -40);
		reset_activated = false;
	}

	public virtual void  Update()
	{
		if (blocker_transform.localPosition != new Vector3(-2000, 0, -40) && !reset_activated)
		{
			reset_activated = true;
			StartCoroutine_Auto(ResetBlocker());
		}
	}

	public virtual void  Main()
	{
	}
}
