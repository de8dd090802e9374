/*
 * Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
 * MonoBehaviour): only the members the game's scripts call, plus what the host needs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool (Object o) => o is not null && !o.destroyed;

		/// <summary>
		/// Takes only a GameObject, while Unity's Object.Destroy accepts any Object, components
		/// included, and an optional delay.
		/// </summary>
		public static void Destroy (GameObject o)
		{
			if (o) Host.Destroy (o);
		}

		public static GameObject Instantiate (GameObject original) => Host.Instantiate (original);

		public override string ToString () => name;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// No OnEnable or OnDisable is called on a change, which Unity calls on the object's
		/// behaviours.
		/// </summary>
		public void SetActive (bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			Host.Say (this, "active=" + value);
			if (value && activeInHierarchy && Host.InScene (this)) Host.AwakeTree (this);
		}

		public T AddComponent<T> () where T : Component, new() => (T)AddComponent (typeof (T));

		public Component AddComponent (Type type)
		{
			var c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			if (activeInHierarchy && Host.InScene (this)) Host.Awake (c);
			return c;
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}

		public Component GetComponent (Type type) => components.Find (type.IsInstanceOfType);

		public bool CompareTag (string t) => tag == t;

		public static GameObject Find (string name) => Host.FindAll (g => g.name == name).FirstOrDefault ();

		public static GameObject[] FindGameObjectsWithTag (string t) => Host.FindAll (g => g.tag == t).ToArray ();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T> () where T : class => gameObject.GetComponent<T> ();
		public Component GetComponent (Type type) => gameObject.GetComponent (type);
		public bool CompareTag (string t) => gameObject.CompareTag (t);
		internal virtual void OnCloned () { }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Vector3 position {
			// Adds the parent's position to localPosition, ignoring the parents' rotation and
			// scale, which Unity applies.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		/// <summary>
		/// Matches one direct child by exact name; Unity's Transform.Find also takes a path such as
		/// "a/b".
		/// </summary>
		public Transform Find (string childName) => children.Find (c => c.name == childName);
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message) => Debug.Log (message);

		public void StartCoroutine (string methodName) => StartCoroutine ((IEnumerator)Host.Call (this, methodName));

		public void StartCoroutine (IEnumerator routine) => Host.StartRoutine (this, routine);

		public void Invoke (string methodName, float time) => Host.Schedule (this, methodName, time, -1, () => Host.Call (this, methodName));

		public void InvokeRepeating (string methodName, float time, float repeatRate) => Host.Schedule (this, methodName, time, repeatRate, () => Host.Call (this, methodName));

		public void CancelInvoke (string methodName) => Host.Cancel (this, methodName);
	}
}
