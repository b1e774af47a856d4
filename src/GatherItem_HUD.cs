/*
 * Makes the object pulse by having LeanTween scale it to 3 on each axis over 0.6 s, easing out and
 * ping-ponging for 30000 repeats.
 */
using UnityEngine;

[System.Serializable]
public class GatherItem_HUD : MonoBehaviour
{
	public virtual void  Start (){
		LeanTween.scale(gameObject, new Vector3(3,3,3), .6f, new object[]{"ease", LeanTweenType.easeOutQuad, "useEstimatedTime", true, "repeat", 30000, "loopType", LeanTweenType.pingPong});
	}
}
