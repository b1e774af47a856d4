/// <summary>
/// debug_googleplayservices.
/// </summary>
[System.Serializable]
public class debug_googleplayservices : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The text.
	/// </summary>
	public UILabel thistext;

	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start()
	{}

	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
		// Rewrites the readout every frame, so the values shown are always current.
		thistext.text = "Stuff.video_ad_rating:  " + Stuff.video_ad_rating +
						"\nStuff.videoad_shown_count:  " + Stuff.videoad_shown_count +
						"\nStuff.chartboost_debug:  " + Stuff.chartboost_debug;
	}
}
