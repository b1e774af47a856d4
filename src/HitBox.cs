/*
 * Drives a melee weapon's hit box from GunScript.hitBox. Update mirrors that flag into isActive
 * and plays the swing sound once per activation. OnTriggerEnter counts a contact only while the
 * swing clip is still playing. It picks a damage message and impact effect from the struck
 * object's tag, then clears GunScript.hitBox so one swing lands at most one hit.
 */
using System;
using UnityEngine;

[Serializable]
public class HitBox : MonoBehaviour
{
	public bool isActive;

	public GunScript GunScript;

	public float damage;

	public Transform damage_point;

	public AudioClip weapon_swing;

	public bool swing_sound_played;

	public float sound_pitch = 1;

	public string hit_material;

	public GameObject blood_hit_effect;

	public GameObject blood_hit_effect2;

	public bool blood_hit_toggle = true;

	public AudioClip blood_hit_sound;

	public GameObject wood_hit_effect;

	public AudioClip wood_hit_sound;

	public GameObject concrete_hit_effect;

	public AudioClip concrete_hit_sound;

	public GameObject metal_hit_effect;

	public AudioClip metal_hit_sound;

	public virtual void Start()
	{
		damage_point = transform;
	}

	public virtual void Update()
	{
		if (this.GunScript.hitBox)
		{
			isActive = true;
			// The flag resets only when GunScript.hitBox goes false, so one sound plays per swing.
			if (!swing_sound_played)
			{
				swing_sound_played = true;
				audio.clip = weapon_swing;
				// Pitch varies between sound_pitch − 0.1 and sound_pitch + 0.05: 0.9 to 1.05 at
				// the default.
				audio.pitch = sound_pitch + UnityEngine.Random.Range(-0.1f, 0.05f);
				audio.Play();
			}
		}
		else
		{
			isActive = false;
			swing_sound_played = false;
		}
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		if (audio.isPlaying && audio.clip == weapon_swing)
        {
            // The true marks the hit as melee, which ApplyDamage reads from Arr[1].
            object[] damage_args = new object[] { damage, true };

			hit_material = collisionInfo.transform.tag;
            // A Player tag gets no effect but still ends the swing below. Unlisted tags fall
            // through to the concrete effect.
            if (hit_material != "Player")
            {
                if (hit_material != "wood")
                {
                    if (hit_material != "metal")
                    {
                        if (hit_material == "SoldierHurt" || hit_material == "Enemy")
                        {
							collisionInfo.transform.SendMessage("ApplyDamage", damage_args, SendMessageOptions.DontRequireReceiver);
							// Consecutive flesh hits alternate between the two blood effects.
							if (blood_hit_toggle)
							{
								UnityEngine.Object.Instantiate(blood_hit_effect, damage_point.position, Quaternion.identity);
								blood_hit_toggle = false;
							}
							else
							{
								UnityEngine.Object.Instantiate(blood_hit_effect2, damage_point.position, Quaternion.identity);
								blood_hit_toggle = true;
							}
                        }
                        else
                        {
                            UnityEngine.Object.Instantiate(concrete_hit_effect, damage_point.position, Quaternion.identity);
                        }
                    }
                    else
                    {
                        UnityEngine.Object.Instantiate(metal_hit_effect, damage_point.position, Quaternion.identity);
                    }
                }
                else
                {
                    UnityEngine.Object.Instantiate(wood_hit_effect, damage_point.position, Quaternion.identity);
                }
            }
            // Clearing the shared flag makes Update stop the active state on its next frame.
            this.GunScript.hitBox = false;
			isActive = false;
			audio.loop = false;
        }
	}

	public virtual void Main()
	{
	}
}
