/*
 * Stand-in for the Unity engine's player loop and scene, and the calls a host uses to drive it:
 * AddRoot, Frame, Send, Key, Touch, FindAny. Frames are 0.02 s of scaled time. Every change a
 * player would see is printed as one line "NAME: what".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// A message that no behaviour defines is skipped silently here, whereas Unity's SendMessage by
	/// default logs an error when nothing receives it.
	/// </summary>
	public static class Host
	{
		public const float FrameTime = 0.02f;
		public static bool quit;

		static readonly List<GameObject> roots = new List<GameObject> ();
		static readonly List<GameObject> toDestroy = new List<GameObject> ();
		static readonly List<Timer> timers = new List<Timer> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		internal static double now;
		internal static int frame;
		internal static readonly List<KeyCode> keys = new List<KeyCode> ();
		internal static readonly List<Touch> touches = new List<Touch> ();

		class Timer { public Component owner; public string name; public double due, rate; public Action act; }
		class Routine { public Component owner; public IEnumerator it; public double due; public int frame; }

		public static void Say (Object who, string what) => Console.WriteLine (who.name + ": " + what);

		public static void AddRoot (GameObject go)
		{
			roots.Add (go);
			AwakeTree (go);
		}

		public static void Key (KeyCode key) => keys.Add (key);

		public static void Touch (Vector2 position, TouchPhase phase) => touches.Add (new Touch { position = position, phase = phase });

		public static GameObject FindAny (string name) => Walk (roots, false).FirstOrDefault (g => g.name == name);

		internal static List<GameObject> FindAll (Predicate<GameObject> match) => Walk (roots, true).Where (g => match (g)).ToList ();

		static IEnumerable<GameObject> Walk (IEnumerable<GameObject> list, bool activeOnly)
		{
			foreach (GameObject g in list.ToList ()) {
				if (activeOnly && !g.activeSelf) continue;
				yield return g;
				foreach (GameObject c in Walk (g.transform.children.Select (t => t.gameObject), activeOnly)) yield return c;
			}
		}

		internal static bool InScene (GameObject go)
		{
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			return roots.Contains (go);
		}

		internal static void AwakeTree (GameObject go)
		{
			if (!go.activeSelf) return;
			foreach (Component c in go.components.ToList ()) Awake (c);
			foreach (Transform t in go.transform.children.ToList ()) AwakeTree (t.gameObject);
		}

		internal static void Awake (Component c)
		{
			if (c.awoken) return;
			c.awoken = true;
			Call (c, "Awake");
		}

		/// <summary>Calls a message on one component, public or private; a thrown error is printed, as the engine logs it.</summary>
		public static object Call (Component c, string message, params object[] args)
		{
			Type type = c.GetType ();
			if (!methods.TryGetValue ((type, message), out MethodInfo m)) {
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (x => x.Name == message);
				methods [(type, message)] = m;
			}
			if (m == null) return null;
			try {
				return m.Invoke (c, m.GetParameters ().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Console.WriteLine ("error: " + type.Name + "." + message + ": " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
				return null;
			}
		}

		/// <summary>Sends a message to every behaviour on the object, as SendMessage does.</summary>
		public static void Send (GameObject go, string message, params object[] args)
		{
			foreach (Component c in go.components.ToList ()) if (c is MonoBehaviour) Call (c, message, args);
		}

		internal static void Schedule (Component owner, string name, float delay, float rate, Action act) =>
			timers.Add (new Timer { owner = owner, name = name, due = now + delay, rate = rate, act = act });

		internal static void Cancel (Component owner, string name) => timers.RemoveAll (t => t.owner == owner && t.name == name);

		internal static void StartRoutine (Component owner, IEnumerator it)
		{
			if (it != null) Step (new Routine { owner = owner, it = it });
		}

		static void Step (Routine r)
		{
			routines.Remove (r);
			if (!r.owner || !r.it.MoveNext ()) return;
			// Only WaitForSeconds delays by time; any other yielded value resumes the routine on
			// the next frame, so a yielded nested coroutine is not waited for, as Unity would wait
			// for it.
			r.due = r.it.Current is WaitForSeconds w ? now + w.seconds : -1;
			r.frame = frame;
			routines.Add (r);
		}

		internal static GameObject Instantiate (GameObject original)
		{
			var map = new Dictionary<Object, Object> ();
			GameObject clone = Clone (original, null, map);
			clone.name = original.name + "(Clone)";
			foreach (Object o in map.Values)
				if (o is Component c && !(c is Transform))
					foreach (FieldInfo f in Fields (c.GetType ()))
						if (f.GetValue (c) is Object v && map.TryGetValue (v, out Object inner)) f.SetValue (c, inner);
			Say (clone, "made");
			AddRoot (clone);
			return clone;
		}

		static GameObject Clone (GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject (original.name) { tag = original.tag, activeSelf = original.activeSelf };
			go.transform.parent = parent;
			go.transform.localPosition = original.transform.localPosition;
			go.transform.rotation = original.transform.rotation;
			map [original] = go;
			map [original.transform] = go.transform;
			foreach (Component c in original.components) {
				if (c is Transform) continue;
				var copy = (Component)Activator.CreateInstance (c.GetType (), true);
				foreach (FieldInfo f in Fields (c.GetType ())) f.SetValue (copy, f.GetValue (c));
				copy.gameObject = go;
				copy.OnCloned ();
				go.components.Add (copy);
				map [c] = copy;
			}
			foreach (Transform t in original.transform.children) Clone (t.gameObject, go.transform, map);
			return go;
		}

		static IEnumerable<FieldInfo> Fields (Type type)
		{
			for (Type t = type; t != typeof (Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		/// <summary>
		/// Destruction waits for the end of Frame, as in Unity, but no OnDisable or OnDestroy is
		/// called on the destroyed behaviours, which Unity calls.
		/// </summary>
		internal static void Destroy (GameObject go)
		{
			if (!toDestroy.Contains (go)) toDestroy.Add (go);
		}

		/// <summary>One frame: Start, Update, the clock and bodies move, then due invokes and coroutines, then destroys.</summary>
		public static void Frame ()
		{
			frame++;
			// Only activeInHierarchy gates Start and Update here; these behaviours have no enabled
			// flag, which Unity also checks.
			List<MonoBehaviour> behaviours = Walk (roots, true).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour b in behaviours)
				if (b && b.gameObject.activeInHierarchy && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in behaviours)
				if (b && b.gameObject.activeInHierarchy && b.started) Call (b, "Update");
			keys.Clear ();
			touches.Clear ();
			now += 0.02 * Time.timeScale;
			// Bodies move only along their velocity; no gravity or collisions are computed here,
			// unlike Unity's 2D physics.
			foreach (GameObject g in Walk (roots, true))
				if (g.GetComponent<Rigidbody2D> () is Rigidbody2D rb) {
					if (!rb.moved) g.transform.position += (Vector3)(rb.velocity * (FrameTime * Time.timeScale));
					rb.moved = false;
				}
			foreach (Timer t in timers.Where (t => t.due <= now + 1e-6).OrderBy (t => t.due).ToList ()) {
				if (!timers.Contains (t)) continue;
				if (!t.owner) { timers.Remove (t); continue; }
				if (t.rate < 0) timers.Remove (t); else t.due += t.rate;
				t.act ();
			}
			foreach (Routine r in routines.Where (r => r.due >= 0 ? r.due <= now + 1e-6 : r.frame < frame).ToList ()) Step (r);
			foreach (GameObject g in toDestroy.ToList ()) {
				g.transform.parent = null;
				roots.Remove (g);
				foreach (GameObject x in Walk (new[] { g }, false)) {
					x.destroyed = true;
					x.components.ForEach (c => c.destroyed = true);
				}
				Say (g, "destroyed");
			}
			toDestroy.Clear ();
			timers.RemoveAll (t => !t.owner);
			routines.RemoveAll (r => !r.owner);
		}
	}
}
