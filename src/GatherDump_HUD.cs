/*
 * Stores the object's starting local scale in Awake. Start then has LeanTween pulse it between
 * that scale and double that scale every 0.7 s, using ease-out, ping-pong looping, 30000 repeats
 * and estimated time.
 */
using UnityEngine;

[System.Serializable]
public class GatherDump_HUD : MonoBehaviour
{
	public float scale_x;
	public float scale_y;
	public float scale_z;
	
	public virtual void  Awake (){
		scale_x = transform.localScale.x;
		scale_y = transform.localScale.y;
		scale_z = transform.localScale.z;
	}
	
	public virtual void  Start (){
		LeanTween.scale(gameObject, new Vector3(scale_x*2,scale_y*2,scale_z*2), .7f, new object[]{"ease", LeanTweenType.easeOutQuad, "useEstimatedTime", true, "repeat", 30000, "loopType", LeanTweenType.pingPong});
	}
}
