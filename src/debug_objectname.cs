/// <summary>
/// debug_objectname.
/// </summary>
[System.Serializable]
public class debug_objectname : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start()
	{
		// Renames the object at start. Any lookup by its scene name must use "hello" afterward.
		this.name = "hello";
	}
}
