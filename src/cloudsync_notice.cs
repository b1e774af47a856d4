/*
 * Shows a cloud-sync button, with its label and icon, while Stuff.cloud_sync_notice is set,
 * checking every 0.1 seconds. Start clears the flag after ten seconds, so the notice hides at the
 * next check.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cloudsync_notice : MonoBehaviour
{
	public GameObject cloudsync_button;
	public UILabel cloudsync_label;
	public UISprite cloudsync_sprite;

	public virtual IEnumerator Start()
	{
		InvokeRepeating("FreqInvoke", 0.2f, 0.1f);
		yield return new WaitForSeconds(10);
		Stuff.cloud_sync_notice = false;
	}

	public virtual void  FreqInvoke()
	{
		if (Stuff.cloud_sync_notice)
		{
			cloudsync_button.SetActive(true);
			cloudsync_label.text = Language.Get("GOOGLEPLAY_CLOUDSYNC") + "...";
			cloudsync_sprite.spriteName = "games_savedgames_green";
		}
		else
		{
			cloudsync_button.SetActive(false);
		}
	}

	public virtual void  Main()
	{
	}
}
