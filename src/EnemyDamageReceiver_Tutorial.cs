/*
 * Applies damage and knockback to a tutorial zombie, writing only to a Zombie_Brain_Tutorial found
 * on the root in Start. Unlike the main receiver, is_dog is never set by code, heads take double
 * damage, and no melee-death flag is set. Awake must run before hits arrive, because it fetches
 * the impact receiver and player transform that ApplyDamage uses.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyDamageReceiver_Tutorial : MonoBehaviour
{
	public float hitPoints = 100f;

	public Transform deathEffect;

	public float effectDelay;

	private GameObject[] gos;

	[HideInInspector]
	public GameObject playerObject;

	public bool useHitEffect = true;

	public Zombie_Brain_Tutorial zombie_brain;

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
		// The collider methods below use capcollider without a null check, so this object is
		// expected to carry a BoxCollider.
		capcollider = GetComponent(typeof(BoxCollider)) as BoxCollider;
	}

	public virtual void Start()
	{
		zombie_brain = transform.root.GetComponent(typeof(Zombie_Brain_Tutorial)) as Zombie_Brain_Tutorial;
	}

	public virtual void ApplyDamage(object[] Arr)
	{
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
			// Heads take double damage: 30 damage removes 60 hit points.
			zombie_brain.hitpoints -= damage * 2f;
			zombie_brain.is_headshot = true;
		}
		else
		{
			zombie_brain.hitpoints -= damage;
			zombie_brain.is_headshot = false;
		}
		dir = transform.root.position - player_location.position;
		if (is_dog)
		{
			// Dog force skips weight, while the other branches divide by zombie_brain.weight.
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
		// Above 200 damage, the blast flags an explosion and pushes away from its position. Hit
		// points drop by the full amount either way.
		if (!(damage <= 200f))
		{
			zombie_brain.explosion = true;
			zombie_brain.explosion_position = explosion_position;
			dir = transform.root.position - explosion_position.position;
			zombie_impactReceiver.force = 0.1f * (damage / zombie_brain.weight);
			zombie_impactReceiver.AddImpactZombie(dir);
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
		// Non-head parts only; head colliders stay on unless ColliderOffHeadshot is called.
		if (!is_head)
		{
			capcollider.enabled = false;
		}
	}

	public virtual void ColliderOn()
    {
		capcollider.enabled = true;
    }

	public virtual void ColliderOffHeadshot()
    {
		capcollider.enabled = false;
    }

	public virtual void Main()
	{
	}
}
