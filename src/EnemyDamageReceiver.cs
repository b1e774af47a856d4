/*
 * Turns incoming hit and explosion messages into hit-point loss, death flags and knockback on a
 * zombie or zombie dog. Awake finds the root's ImpactReceiver_zombie, the "Player" transform and
 * an optional BoxCollider. Start then picks which brain to write to. ApplyDamage and
 * ExplosionSource lower the brain's hitpoints and set the receiver's force before calling
 * AddImpactZombie. Detonate and the collider switches handle removal and hit-box toggling.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyDamageReceiver : MonoBehaviour
{
	public float hitPoints = 100f;

	public Transform deathEffect;

	public float effectDelay;

	private GameObject[] gos;

	[HideInInspector]
	public GameObject playerObject;

	public bool useHitEffect = true;

	public Zombie_Count zombie_count;

	public Zombie_Brain zombie_brain;

	public Zombie_Dog_Brain zombie_brain_dog;

	public bool is_head;

	public bool is_dog;

	public ImpactReceiver_zombie zombie_impactReceiver;

	public Vector3 dir;

	public Transform player_location;

	public bool from_melee_weapon;

	public BoxCollider capcollider;

	public virtual void Awake()
	{
		zombie_impactReceiver = transform.root.GetComponent(typeof(ImpactReceiver_zombie)) as ImpactReceiver_zombie;
		player_location = GameObject.Find("Player").transform;
		if (GetComponent(typeof(BoxCollider)))
		{
			capcollider = GetComponent(typeof(BoxCollider)) as BoxCollider;
		}
		if (GameObject.Find("_SuperSpawner"))
		{
			zombie_count = (Zombie_Count)GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count));
		}
	}

	public virtual void Start()
	{
		// Characters 10 to 12 of the root's name decide dog or not, so the root name needs at
		// least 13 characters. Only the matching brain field is filled, and the other stays null.
		if (transform.root.name.Substring(10, 3) == "dog")
		{
			is_dog = true;
			zombie_brain_dog = transform.root.GetComponent(typeof(Zombie_Dog_Brain)) as Zombie_Dog_Brain;
		}
		else
		{
			zombie_brain = transform.root.GetComponent(typeof(Zombie_Brain)) as Zombie_Brain;
		}
	}

	public virtual void ApplyDamage(object[] Arr)
	{
        // Arr[1] counts as melee only if it holds a boxed true. Any other value, null included,
        // counts as ranged.
        if (true.Equals(Arr[1]))
        {
            from_melee_weapon = true;
        }
        else
        {
            from_melee_weapon = false;
        }
        float damage = (float)Arr[0];
		if (is_head)
		{
			// A head part takes half damage: 50 damage removes 25 hit points.
			zombie_brain.hitpoints -= damage * 0.5f;
			zombie_brain.is_headshot = true;
			// This reads as "hit points at or below zero and the hit was melee", marking a melee
			// kill.
			if (!((zombie_brain.hitpoints > 0) | !from_melee_weapon))
			{
				zombie_brain.die_from_melee = true;
			}
		}
		else if (is_dog)
		{
			zombie_brain_dog.hitpoints -= damage;
			if (!((zombie_brain_dog.hitpoints > 0) | !from_melee_weapon))
			{
				zombie_brain_dog.die_from_melee = true;
			}
		}
		else
		{
			zombie_brain.hitpoints -= damage;
			zombie_brain.is_headshot = false;
			if (!((zombie_brain.hitpoints > 0) | !from_melee_weapon))
			{
				zombie_brain.die_from_melee = true;
			}
		}
		// Knockback points from the player toward the root, so it pushes the zombie away from the
		// player.
		dir = transform.root.position - player_location.position;
		if (is_dog)
		{
			if (from_melee_weapon)
			{
				zombie_impactReceiver.force = 0.03f * damage;
			}
			else
            {
				zombie_impactReceiver.force = 0.1f * damage;
			}
		}
		else if (from_melee_weapon)
		{
			// Non-dog force is scaled down by weight: 40 damage at weight 2 gives 0.03 × 20 = 0.6
			// for melee, or 2.0 for a ranged hit.
			zombie_impactReceiver.force = 0.03f * (damage / zombie_brain.weight);
		}
		else
		{
			zombie_impactReceiver.force = 0.1f * (damage / zombie_brain.weight);
		}
		zombie_impactReceiver.AddImpactZombie(dir);
	}

	public virtual void ExplosionSource(object[] ExplodeArray)
	{
		float damage = (float)ExplodeArray[0];
		Transform explosion_position = (Transform)ExplodeArray[1];
		// Only blasts above 200 damage flag an explosion and push the body. Exactly 200 only
		// removes hit points.
		if (!(damage <= 200f))
		{
			if (is_dog)
			{
				zombie_brain_dog.explosion = true;
				zombie_brain_dog.explosion_position = explosion_position;
				dir = transform.root.position - explosion_position.position;
				zombie_impactReceiver.force = 0.1f * damage;
			}
			else
			{
				zombie_brain.explosion = true;
				zombie_brain.explosion_position = explosion_position;
				dir = transform.root.position - explosion_position.position;
				zombie_impactReceiver.force = 0.1f * (damage / zombie_brain.weight);
			}
			zombie_impactReceiver.AddImpactZombie(dir);
		}
		// Explosion damage is never halved for heads and always clears the headshot flag on
		// non-dogs.
		if (is_dog)
		{
			zombie_brain_dog.hitpoints -= damage;
			return;
		}
		zombie_brain.hitpoints -= damage;
		zombie_brain.is_headshot = false;
	}

	public virtual void Detonate()
	{
		if (deathEffect)
		{
			UnityEngine.Object.Instantiate(deathEffect, transform.position, transform.rotation);
		}
		// The emitter is detached before the root is destroyed so its particles outlive the
		// zombie, with emission stopped.
		ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
		if (emitter)
		{
			emitter.emit = false;
			emitter.transform.parent = null;
		}
		UnityEngine.Object.Destroy(transform.root.gameObject);
	}

	public virtual void ColliderOff()
	{
		// Head parts keep their collider here; ColliderOffHeadshot switches it off regardless.
		if (!is_head && capcollider)
		{
			capcollider.enabled = false;
		}
	}

	public virtual void ColliderOn()
    {
        if (capcollider)
        {
            capcollider.enabled = true;
        }
    }

	public virtual void ColliderOffHeadshot()
    {
        if (capcollider)
        {
            capcollider.enabled = false;
        }
    }

	public virtual void Main()
	{
	}
}
