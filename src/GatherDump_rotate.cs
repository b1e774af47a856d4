/*
 * Spins the object about Y at 50 degrees per second in food missions and about Z in gas missions;
 * other gather types leave it still.
 */
using UnityEngine;

[System.Serializable]
public class GatherDump_rotate : MonoBehaviour
{
	public virtual void  Update (){
		if(Stuff.gather_type == "FOOD")
			transform.Rotate(0f, Time.deltaTime * 50, 0f );
		else if(Stuff.gather_type == "GAS")
			transform.Rotate(0f,0f, Time.deltaTime * 50 );
	}
}
