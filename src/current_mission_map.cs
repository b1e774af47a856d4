/// <summary>
/// current_mission_map.
/// </summary>
[System.Serializable]
public class current_mission_map : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start()
	{}

	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{}
}
