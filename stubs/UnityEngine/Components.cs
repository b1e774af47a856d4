// Stand-in for Unity 4's built-in components, kept plain: box colliders and raycasts, a
// NavMeshAgent that walks straight to its destination, an Animator that keeps parameters and a
// state, legacy Animation states, audio clips of silence, renderers and particles as flags.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>
		/// Unlike Unity, which bounds the collider's real shape, a plain Collider here is a box at
		/// the transform's position whose size is its lossyScale.
		/// </summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds { get { Vector3 s = transform.lossyScale; return new Bounds(transform.TransformPoint(center), new Vector3(Mathf.Abs(s.x * size.x), Mathf.Abs(s.y * size.y), Mathf.Abs(s.z * size.z))); } }
	}

	public class CharacterController : Collider
	{
		public float radius = 0.5f, height = 2f;
		public Vector3 center;
		public override Bounds bounds { get { return new Bounds(transform.position + center, new Vector3(radius * 2f, height, radius * 2f)); } }
		/// <summary>
		/// Unlike Unity, Move here passes through colliders, with no sliding or step-up, and
		/// returns no collision flags.
		/// </summary>
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	public class Rigidbody : Component
	{
		public float mass = 1f;
		public bool isKinematic, useGravity = true;
		public Vector3 velocity;
		/// <summary>Moves the transform by the velocity change the force gives over one frame.</summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (isKinematic) return;
			float dt = Time.deltaTime;
			Vector3 dv = mode == ForceMode.Force ? force * dt / mass : mode == ForceMode.Acceleration ? force * dt : mode == ForceMode.Impulse ? force / mass : force;
			// Velocity is only stored. No later frame moves the body by it, and gravity is never
			// applied, unlike Unity, which applies both on every physics step.
			velocity += dv;
			transform.position += dv * dt;
		}
		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) { AddForce(transform.TransformDirection(force), mode); }
		/// <summary>Turns the transform by the spin the torque gives over one frame.</summary>
		public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
		{
			if (isKinematic) return;
			float dt = Time.deltaTime;
			angularVelocity += transform.TransformDirection(torque) * dt / mass;
			transform.Rotate(angularVelocity * dt * Mathf.Rad2Deg, Space.World);
		}
		public Vector3 angularVelocity;
	}

	public struct RaycastHit
	{
		/// <summary>
		/// Unlike Unity's, this hit carries only the collider: it has no point, normal or distance.
		/// </summary>
		public Collider collider;
	}

	public static class Physics
	{
		internal static HashSet<int> s_ignored = new HashSet<int>();
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			int key = Math.Min(layer1, layer2) * 64 + Math.Max(layer1, layer2);
			// The pair is only recorded, and Host's trigger check never reads it. In Unity,
			// ignored layer pairs raise no trigger messages.
			if (ignore) s_ignored.Add(key); else s_ignored.Remove(key);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = -1)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = distance;
			bool hit = false;
			foreach (Collider c in Host.Colliders())
			{
				if (c.isTrigger || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Bounds b = c.bounds;
				if (b.Contains(origin)) continue;
				float t0 = 0f, t1 = best;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					float o = origin[i], di = d[i], lo = b.min[i], hi = b.max[i];
					if (Mathf.Abs(di) < 1e-8f) { if (o < lo || o > hi) miss = true; continue; }
					float a = (lo - o) / di, e = (hi - o) / di;
					if (a > e) { float s = a; a = e; e = s; }
					t0 = Mathf.Max(t0, a); t1 = Mathf.Min(t1, e);
					if (t0 > t1) miss = true;
				}
				if (miss || t0 > best) continue;
				best = t0; hit = true;
				hitInfo = new RaycastHit { collider = c };
			}
			return hit;
		}
	}

	public enum ObstacleAvoidanceType { NoObstacleAvoidance, LowQualityObstacleAvoidance, MedQualityObstacleAvoidance, GoodQualityObstacleAvoidance, HighQualityObstacleAvoidance }

	/// <summary>Walks its transform straight towards destination at speed (no mesh).</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f, stoppingDistance, angularSpeed = 120f;
		public bool updateRotation = true;
		public ObstacleAvoidanceType obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
		Vector3 m_destination;
		bool m_hasPath, m_stopped;
		public Vector3 velocity;
		public Vector3 destination { get { return m_destination; } set { SetDestination(value); } }
		/// <summary>
		/// There is no path search. Step walks the straight line through any obstacle and snaps the
		/// rotation, ignoring angularSpeed and obstacleAvoidanceType.
		/// </summary>
		public bool SetDestination(Vector3 target) { m_destination = target; m_hasPath = true; return true; }
		public void Stop() { m_stopped = true; velocity = Vector3.zero; }
		public void Resume() { m_stopped = false; }
		internal void Step()
		{
			velocity = Vector3.zero;
			if (!m_hasPath || m_stopped) return;
			Vector3 to = m_destination - transform.position;
			float left = to.magnitude - stoppingDistance;
			if (left <= 0f) return;
			Vector3 dir = to / to.magnitude;
			float step = Mathf.Min(speed * Time.deltaTime, left);
			transform.position += dir * step;
			if (Time.deltaTime > 0f) velocity = dir * (step / Time.deltaTime);
			Vector3 flat = new Vector3(dir.x, 0f, dir.z);
			if (updateRotation && flat.sqrMagnitude > 1e-6f) transform.rotation = Quaternion.LookRotation(flat);
		}
	}

	public class RuntimeAnimatorController : Object { }

	public struct AnimatorStateInfo
	{
		internal string m_name;
		public int nameHash { get { return Animator.StringToHash(m_name); } }
	}

	/// <summary>Keeps its parameters and a current state that only Play (or the host) changes.</summary>
	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public float speed = 1f;
		/// <summary>Full name of the current state ("Base Layer.Idle"); the controller asset is art.</summary>
		public string currentState = "Base Layer.Idle";
		readonly Dictionary<int, object> m_params = new Dictionary<int, object>();

		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFF;
			foreach (char ch in name)
			{
				crc ^= (byte)ch;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			return (int)~crc;
		}
		public void SetBool(string name, bool value) { m_params[StringToHash(name)] = value; }
		public void SetFloat(string name, float value) { m_params[StringToHash(name)] = value; }
		public void SetInteger(string name, int value) { m_params[StringToHash(name)] = value; }
		/// <summary>
		/// Layer and normalizedTime are ignored. Parameters set above never change the state,
		/// unlike the transitions of Unity's controllers.
		/// </summary>
		public void Play(string stateName, int layer = -1, float normalizedTime = 0f) { currentState = stateName.Contains(".") ? stateName : "Base Layer." + stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { m_name = currentState };
		}
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationState
	{
		public string name;
		public float speed = 1f, length = 1f;
		public int layer;
		public bool enabled;
		public WrapMode wrapMode = WrapMode.Default;
		internal float m_startTime, m_startOffset;
		public float time
		{
			get { return enabled ? m_startOffset + (Time.time - m_startTime) * speed : m_startOffset; }
			set { m_startOffset = value; m_startTime = Time.time; }
		}
		internal bool Playing { get { return enabled && (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever || time < length); } }
	}

	/// <summary>Legacy animation: named states with a time, speed and length (1 s unless set).</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();
		public string clip = "";
		public WrapMode wrapMode = WrapMode.Default;
		public bool playAutomatically = true;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!m_states.TryGetValue(name, out s)) m_states[name] = s = new AnimationState { name = name, wrapMode = wrapMode };
				return s;
			}
		}
		public bool isPlaying { get { return m_states.Values.Any(s => s.Playing); } }
		public bool IsPlaying(string name) { AnimationState s; return m_states.TryGetValue(name, out s) && s.Playing; }
		public bool Play() { return Play(clip); }
		public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
		{
			AnimationState s = this[animation];
			foreach (AnimationState o in m_states.Values) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) o.enabled = false;
			s.enabled = true; s.time = 0f;
			return true;
		}
		/// <summary>
		/// Unlike Unity's cross-fade, this switches at once with no blend.
		/// </summary>
		public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer) { Play(animation, mode); }
	}

	/// <summary>A blank sound: silence of a given length (1 s by default).</summary>
	public class AudioClip : Object
	{
		public float length = 1f;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	/// <summary>Plays nothing; isPlaying holds for the clip's length (real time).</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, maxDistance = 500f;
		public bool loop, playOnAwake = true;
		public AudioRolloffMode rolloffMode;
		float m_until = -1f;
		public bool isPlaying { get { return m_until >= 0f && (loop || Time.realtimeSinceStartup < m_until); } }
		public void Play() { if (clip != null) m_until = Time.realtimeSinceStartup + clip.length; }
		public void Stop() { m_until = -1f; }
	}

	public class Sprite : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}
	public class MeshRenderer : Renderer { }

	public class ParticleEmitter : Component
	{
		public bool enabled = true, emit = true;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}
}
