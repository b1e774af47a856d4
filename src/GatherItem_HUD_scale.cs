/*
 * Each frame sets a uniform local scale equal to the distance to the "Player" object times factor,
 * so at 0.05 an object 40 units away gets scale 2.
 */
using UnityEngine;

[System.Serializable]
public class GatherItem_HUD_scale : MonoBehaviour
{
	public Transform player;
	public float dist_to_player;
	public float adjusted_scale;
	public float factor = .05f;
	
	public virtual void  Start (){
		player = GameObject.Find("Player").transform;
	}
	
	public virtual void  Update (){
		dist_to_player = Vector3.Distance(transform.position, player.position);
		adjusted_scale = dist_to_player * factor;
		transform.localScale = new Vector3(adjusted_scale,adjusted_scale,adjusted_scale);
		
	}
}
