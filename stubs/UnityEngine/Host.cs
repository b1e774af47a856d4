// Not Unity's: the stand-in engine's host side. It keeps the scene's objects, runs the frame loop
// (Start, Update, coroutines, invokes, LateUpdate, triggers, destroys, level load) and lets the
// program that hosts the scripts build scenes, hold input and read the errors logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Length of one frame in seconds, before Time.timeScale.</summary>
		public static float FrameTime = 1f / 30f;
		/// <summary>Builds the named scene's objects; called by Application.LoadLevel at the end of the frame.</summary>
		public static Action<string> SceneLoader;
		static string s_prefsFile;
		/// <summary>When set, PlayerPrefs are loaded from and written to this file.</summary>
		public static string PrefsFile { get { return s_prefsFile; } set { s_prefsFile = value; PlayerPrefs.Load(value); } }
		/// <summary>The errors and exceptions logged so far.</summary>
		public static IReadOnlyList<string> Errors { get { return s_errors; } }

		internal static readonly List<string> s_errors = new List<string>();
		internal static string s_pendingLevel;
		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<Component> s_components = new List<Component>();
		static readonly List<Behaviour> s_pendingWake = new List<Behaviour>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
		static readonly HashSet<Tuple<Collider, Collider>> s_contacts = new HashSet<Tuple<Collider, Collider>>();
		static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
		static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
		static int s_batch;

		class InvokeEntry { public MonoBehaviour owner; public string method; public float at, rate; }

		/// <summary>Forgets every object, time, input, pref and error: a fresh engine.</summary>
		public static void Reset()
		{
			foreach (GameObject g in s_objects) g.m_destroyed = true;
			foreach (Component c in s_components) c.m_destroyed = true;
			s_objects.Clear(); s_components.Clear(); s_pendingWake.Clear(); s_coroutines.Clear();
			s_destroys.Clear(); s_contacts.Clear(); s_invokes.Clear(); s_errors.Clear();
			s_batch = 0; s_pendingLevel = null; s_prefsFile = null;
			Time.s_time = Time.s_deltaTime = Time.s_realtime = 0f; Time.s_frameCount = 0; Time.timeScale = 1f;
			Input.s_held.Clear(); Input.s_now.Clear(); Input.s_last.Clear();
			PlayerPrefs.s_prefs.Clear(); Physics.s_ignored.Clear();
			Application.s_loadedLevelName = "";
			Random.s_rng = new System.Random(0);
		}

		/// <summary>Holds (or lets go of) the button or key of that name.</summary>
		public static void Hold(string name, bool held) { if (held) Input.s_held.Add(name); else Input.s_held.Remove(name); }

		/// <summary>Runs n frames.</summary>
		public static void Frame(int n = 1)
		{
			for (int i = 0; i < n; i++) OneFrame();
		}

		static void OneFrame()
		{
			Input.NextFrame();
			Time.s_deltaTime = FrameTime * Time.timeScale;
			Time.s_time += Time.s_deltaTime;
			// Real time advances by FrameTime each frame, not by the wall clock, so timers based
			// on realtimeSinceStartup stand still between Frame calls.
			Time.s_realtime += FrameTime;
			Time.s_frameCount++;
			MonoBehaviour[] mbs = s_components.OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour mb in mbs)
			{
				if (!mb || !mb.m_awake || mb.m_started || !mb.isActiveAndEnabled) continue;
				mb.m_started = true;
				Call(mb, "Main");
				IEnumerator r = Call(mb, "Start") as IEnumerator;
				if (r != null) StartCoroutine(mb, r);
			}
			foreach (MonoBehaviour mb in mbs) if (mb && mb.m_started && mb.isActiveAndEnabled) Call(mb, "Update");
			foreach (NavMeshAgent a in s_components.OfType<NavMeshAgent>().ToArray()) if (a && a.isActiveAndEnabled) a.Step();
			foreach (Coroutine c in s_coroutines.ToArray())
			{
				if (c.m_done || c.m_lastFrame == Time.s_frameCount) continue;
				if (!c.m_owner || !c.m_owner.gameObject.activeInHierarchy) { c.m_done = true; continue; }
				// Any yielded value other than WaitForSeconds or a Coroutine resumes on the next
				// frame. So a WaitForEndOfFrame or a WWW waits exactly one frame, unlike in Unity.
				if (c.m_wait is float ? Time.s_time >= (float)c.m_wait : c.m_wait is Coroutine ? ((Coroutine)c.m_wait).m_done : true) Step(c);
			}
			s_coroutines.RemoveAll(c => c.m_done);
			foreach (InvokeEntry e in s_invokes.ToArray())
			{
				if (!s_invokes.Contains(e) || e.at > Time.s_time) continue;
				if (!e.owner) { s_invokes.Remove(e); continue; }
				if (e.rate < 0f) s_invokes.Remove(e); else e.at += Mathf.Max(e.rate, 0.0001f);
				Invoke(e.owner, e.method, null, false);
			}
			foreach (MonoBehaviour mb in mbs) if (mb && mb.m_started && mb.isActiveAndEnabled) Call(mb, "LateUpdate");
			Triggers();
			foreach (KeyValuePair<Object, float> d in s_destroys.ToArray())
			{
				if (d.Value > Time.s_time) continue;
				s_destroys.Remove(d);
				DestroyNow(d.Key);
			}
			if (s_pendingLevel != null)
			{
				string level = s_pendingLevel;
				s_pendingLevel = null;
				// Every root object is destroyed. Unlike Unity, nothing here spares objects passed
				// to DontDestroyOnLoad.
				foreach (GameObject g in s_objects.ToArray()) if (g && g.transform.parent == null) DestroyNow(g);
				Application.s_loadedLevelName = level;
				s_batch++;
				try { if (SceneLoader != null) SceneLoader(level); }
				catch (Exception e) { Debug.LogException(e); }
				EndBatch();
			}
		}

		// ---- objects and lifecycle ----

		internal static void Register(GameObject go) { s_objects.Add(go); }

		/// <summary>Takes the object and its children out of the scene: an asset (a prefab) that Instantiate copies.</summary>
		public static GameObject MakeAsset(GameObject go)
		{
			Walk(go, g =>
			{
				s_objects.Remove(g);
				foreach (Component c in g.m_components) { s_components.Remove(c); if (c is Behaviour) s_pendingWake.Remove((Behaviour)c); }
			});
			return go;
		}

		internal static void ComponentAdded(Component c)
		{
			s_components.Add(c);
			Behaviour mb = c as Behaviour;
			if (mb == null) return;
			if (s_batch > 0) s_pendingWake.Add(mb);
			else if (c.gameObject.activeInHierarchy) Wake(mb);
		}

		static void EndBatch()
		{
			if (--s_batch > 0) return;
			Behaviour[] pending = s_pendingWake.ToArray();
			s_pendingWake.Clear();
			foreach (Behaviour mb in pending) if (mb && !mb.m_awake && mb.gameObject.activeInHierarchy) Wake(mb);
		}

		/// <summary>Awake, then OnEnable; an AudioSource set to play on awake starts its clip.</summary>
		static void Wake(Behaviour mb)
		{
			mb.m_awake = true;
			AudioSource source = mb as AudioSource;
			if (source != null && source.playOnAwake && source.clip != null && source.enabled) source.Play();
			Call(mb, "Awake");
			if (mb && mb.m_enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
		}

		internal static void ActivationChanged(GameObject go, bool before)
		{
			bool after = go.activeInHierarchy;
			if (before == after) return;
			List<GameObject> changed = new List<GameObject>();
			Collect(go, changed);
			foreach (GameObject g in changed)
				foreach (Behaviour mb in g.m_components.OfType<Behaviour>().ToArray())
				{
					if (!mb) continue;
					if (after)
					{
						if (!mb.m_awake) { if (s_batch == 0) Wake(mb); }
						else if (mb.m_enabled) Call(mb, "OnEnable");
					}
					else
					{
						if (mb.m_awake && mb.m_enabled) Call(mb, "OnDisable");
						if (mb is MonoBehaviour) StopCoroutines((MonoBehaviour)mb);
					}
				}
		}
		static void Collect(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform c in go.transform.m_children.ToArray())
				if (c.gameObject.m_activeSelf) Collect(c.gameObject, into);
		}

		internal static void Walk(GameObject go, Action<GameObject> visit)
		{
			visit(go);
			foreach (Transform c in go.transform.m_children.ToArray()) Walk(c.gameObject, visit);
		}

		/// <summary>GameObject.Find's search: by name or a/b/c path, active objects only unless told.</summary>
		public static GameObject Find(string name, bool includeInactive = false)
		{
			if (name == null) return null;
			if (!name.Contains("/")) return s_objects.FirstOrDefault(g => g && g.name == name && (includeInactive || g.activeInHierarchy));
			bool rooted = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject g in s_objects)
			{
				if (!g || g.name != parts[parts.Length - 1] || !(includeInactive || g.activeInHierarchy)) continue;
				Transform t = g.transform;
				int i = parts.Length - 2;
				for (; i >= 0; i--)
				{
					t = t.parent;
					if (t == null || t.gameObject.name != parts[i]) break;
				}
				if (i < 0 && (!rooted || t.parent == null)) return g;
			}
			return null;
		}

		internal static Collider[] Colliders()
		{
			return s_components.OfType<Collider>().Where(c => c && c.enabled && c.gameObject.activeInHierarchy).ToArray();
		}

		static void Triggers()
		{
			Collider[] all = Colliders();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					// Overlap is tested on bounding boxes and needs no Rigidbody, whereas in Unity
					// one of the pair must have a Rigidbody or CharacterController. OnTriggerStay
					// is never sent.
					if (!a.isTrigger && !b.isTrigger || a.gameObject == b.gameObject) continue;
					Tuple<Collider, Collider> key = Tuple.Create(a, b);
					bool touching = a.bounds.Intersects(b.bounds);
					if (touching && s_contacts.Add(key))
					{
						Send(a.gameObject, "OnTriggerEnter", b, true, SendMessageOptions.DontRequireReceiver);
						if (a && b) Send(b.gameObject, "OnTriggerEnter", a, true, SendMessageOptions.DontRequireReceiver);
					}
					else if (!touching && s_contacts.Remove(key))
					{
						Send(a.gameObject, "OnTriggerExit", b, true, SendMessageOptions.DontRequireReceiver);
						Send(b.gameObject, "OnTriggerExit", a, true, SendMessageOptions.DontRequireReceiver);
					}
				}
			// A contact ends without an exit when either collider has left the live set (destroyed, disabled or inactive).
			HashSet<Collider> live = new HashSet<Collider>(all);
			s_contacts.RemoveWhere(k => !live.Contains(k.Item1) || !live.Contains(k.Item2));
		}

		// ---- Instantiate and Destroy ----

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null)
			{
				Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>();
			List<Component> pairs = new List<Component>();
			s_batch++;
			GameObject root;
			try
			{
				root = CloneTree(src, null, map, pairs);
				root.name = src.name + "(Clone)";
				foreach (Component c in pairs) CopyFields(c, (Component)map[c], map);
				if (position.HasValue) { root.transform.position = position.Value; root.transform.rotation = rotation.Value; }
			}
			finally { EndBatch(); }
			return original is Component ? (Object)map[original] : root;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map, List<Component> pairs)
		{
			GameObject g = new GameObject(src.name);
			g.m_activeSelf = src.m_activeSelf; g.tag = src.tag; g.layer = src.layer;
			map[src] = g; map[src.transform] = g.transform;
			if (parent != null) { g.transform.m_parent = parent; parent.m_children.Add(g.transform); }
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.m_components.ToArray())
			{
				if (c is Transform || !c) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				map[c] = n; pairs.Add(c);
				g.Attach(n);
			}
			foreach (Transform child in src.transform.m_children.ToArray()) CloneTree(child.gameObject, g.transform, map, pairs);
			foreach (Component c in g.m_components.ToArray()) if (!(c is Transform)) ComponentAdded(c);
			return g;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private and non-serialized fields are copied too, unlike Unity's
					// Instantiate, which copies serialized fields only. Readonly fields keep the
					// values the clone was constructed with.
					if (f.IsInitOnly || f.Name == "m_awake" || f.Name == "m_started") continue;
					object v = f.GetValue(from), m;
					if (v != null && map.TryGetValue(v, out m)) v = m;
					else if (v is Array && !v.GetType().GetElementType().IsValueType)
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++) { object e = a.GetValue(i); if (e != null && map.TryGetValue(e, out m)) a.SetValue(m, i); }
						v = a;
					}
					else if (v is Array) v = ((Array)v).Clone();
					// A List, or any other non-array object outside the copied tree, is shared by
					// reference between the original and the clone, whereas Unity's Instantiate
					// copies serialized lists.
					f.SetValue(to, v);
				}
		}

		internal static void ScheduleDestroy(Object obj, float t) { s_destroys.Add(new KeyValuePair<Object, float>(obj, Time.s_time + t)); }

		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null)
			{
				bool wasActive = go.activeInHierarchy;
				foreach (Transform c in go.transform.m_children.ToArray()) DestroyNow(c.gameObject);
				foreach (Component c in go.m_components.ToArray()) if (!(c is Transform)) DestroyComponent(c, wasActive);
				if (go.transform.m_parent != null) go.transform.m_parent.m_children.Remove(go.transform);
				go.transform.m_destroyed = true;
				go.m_destroyed = true;
				s_objects.Remove(go);
			}
			else if (comp != null && !(comp is Transform)) DestroyComponent(comp, comp.gameObject.activeInHierarchy);
			else obj.m_destroyed = true;
		}

		static void DestroyComponent(Component c, bool wasActive)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.m_awake)
			{
				if (wasActive && mb.m_enabled) Call(mb, "OnDisable");
				Call(mb, "OnDestroy");
			}
			c.m_destroyed = true;
			c.gameObject.m_components.Remove(c);
			s_components.Remove(c);
		}

		// ---- calls, messages, coroutines, invokes ----

		static MethodInfo Method(Type type, string name, int args)
		{
			string key = type.FullName + ":" + name + ":" + args;
			MethodInfo found;
			if (s_methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
			return s_methods[key] = found;
		}

		/// <summary>Calls a lifecycle method if the behaviour has one; a script's exception is logged.</summary>
		internal static object Call(Behaviour b, string name) { return Invoke(b, name, null, false); }

		internal static object Invoke(Behaviour b, string name, object arg, bool hasArg)
		{
			MethodInfo m = (hasArg ? Method(b.GetType(), name, 1) : null) ?? Method(b.GetType(), name, 0);
			if (m == null) return null;
			try { return m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return null;
		}

		static bool Deliver(GameObject go, string name, object value, bool hasValue)
		{
			bool found = false;
			foreach (MonoBehaviour mb in go.m_components.OfType<MonoBehaviour>().ToArray())
			{
				if (!mb || (hasValue ? Method(mb.GetType(), name, 1) : null) == null && Method(mb.GetType(), name, 0) == null) continue;
				found = true;
				IEnumerator r = Invoke(mb, name, value, hasValue) as IEnumerator;
				if (r != null) StartCoroutine(mb, r);
			}
			return found;
		}

		internal static void Send(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			bool found = go.activeInHierarchy && Deliver(go, name, value, hasValue);
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		internal static void Broadcast(GameObject go, string name, SendMessageOptions options)
		{
			bool found = false;
			Walk(go, g => { if (g.activeInHierarchy) found |= Deliver(g, name, null, false); });
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + name + " has no receiver!");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_routine = routine, m_owner = owner };
			s_coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			c.m_lastFrame = Time.s_frameCount;
			try
			{
				if (!c.m_routine.MoveNext()) { c.m_done = true; return; }
			}
			catch (Exception e) { c.m_done = true; Debug.LogException(e); return; }
			object cur = c.m_routine.Current;
			if (cur is WaitForSeconds) c.m_wait = Time.s_time + ((WaitForSeconds)cur).m_seconds;
			else c.m_wait = cur as Coroutine;
		}

		internal static void StopCoroutines(MonoBehaviour owner) { foreach (Coroutine c in s_coroutines) if (c.m_owner == (object)owner) c.m_done = true; }

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) { s_invokes.Add(new InvokeEntry { owner = owner, method = method, at = Time.s_time + time, rate = rate }); }
	}
}
