using UnityEngine;

[System.Serializable]
public class ImpactReceiver : MonoBehaviour
{
	public Vector3 impact = Vector3.zero;
	
	private CharacterController character;
	
	public float force;
	public PlayerHealth playerhealth;
	
	public virtual void  Start (){
		character = (CharacterController) GetComponent(typeof(CharacterController));
		playerhealth = (PlayerHealth) GetComponent(typeof(PlayerHealth));
	}
	
	// this function gets called when an enemy attack sends a message to the player
	public virtual void  AddImpact ( Vector3 dir   ){//public function because its interfacing with another script, it will check to see if this function has been sent a message with dir (from the SendMessage function)
		if(force < -100) //apply a force cap
			force = -100;
		
		dir.Normalize();
		dir.y = 0;
		impact = dir.normalized * force;//this produces the impact vector3, which is then added and moved to the player
	}
	
	// Update is called once per frame
	public virtual void  Update (){ //the character then moves by accounting for its current position and add the impact vector3
		if(impact != Vector3.zero){
			// The impact decays each frame by about 5 * deltaTime of what is left, and is cleared
			// once it falls below .2 so the movement stops.
			if(impact.magnitude > .2f){//add magnitude to the impact so that when the impact is below a magnitude, it stops moving
				character.Move(impact * Time.deltaTime);
				// consumes the impact energy each cycle:
				impact = Vector3.Lerp(impact, Vector3.zero,5*Time.deltaTime);
			}
			else
				impact = Vector3.zero;
		}
	}
}
