// Plain stand-ins for the ad and leaderboard services (Unity Ads, Google Play Games): no network.
using UnityEngine;

public static class UnityAds_Control
{
	/// <summary>Plays a rewarded video that completes at once, raising the flags its callers poll.</summary>
	public static void ShowVideo()
	{
		Debug.Log("UnityAds: video shown and completed");
		if (Stuff.video_revive) { Stuff.revive_player = true; return; }
		Stuff.video_ad_started = true;
		Stuff.vungle_step = 2;
	}
}

public class GoogleGPGS
{
	static readonly GoogleGPGS s_instance = new GoogleGPGS();
	public static GoogleGPGS Instance() { return s_instance; }
	public void SubmitScore(string leaderboardId, long score) { Debug.Log("GPGS: score " + score + " submitted to " + leaderboardId); }
}
