/*
 * Stand-in for the Unity engine's components that show, sound or move things: Renderer,
 * SpriteRenderer, Sprite, Animator, GUIText, UI.Text, AudioSource, AudioClip, AudioListener,
 * ParticleSystem, Camera, Rigidbody2D, Collider2D, Collision2D, Physics2D. No physics engine:
 * bodies move by their velocity, contacts come from the host.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object { public Sprite (string name) { this.name = name; } }

	public class AudioClip : Object
	{
		/// <summary>
		/// Every clip lasts 1 second here, where Unity reports the clip's real length.
		/// </summary>
		public float length = 1;
		public AudioClip (string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		bool isEnabled = true;
		public bool enabled {
			get => isEnabled;
			set { if (isEnabled != value) Host.Say (this, "visible=" + value); isEnabled = value; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		Sprite current;
		Color tint = Color.white;
		public int sortingOrder;
		public Sprite sprite {
			get => current;
			set { if (current != value) Host.Say (this, "sprite=" + value?.name); current = value; }
		}
		public Color color {
			get => tint;
			set { if (!tint.Equals (value)) Host.Say (this, "color=" + value); tint = value; }
		}
	}

	public class GUIText : Component
	{
		string current;
		public string text {
			get => current;
			set { if (current != value) Host.Say (this, "text=" + value); current = value; }
		}
	}

	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		readonly List<(string state, float delay, string message)> events = new List<(string, float, string)> ();

		/// <summary>Host: a message sent to the object some seconds after Play of a state, as a clip's event.</summary>
		public void AddEvent (string state, float delay, string message) => events.Add ((state, delay, message));

		internal override void OnCloned () => bools = new Dictionary<string, bool> (bools);

		public void SetBool (string name, bool value)
		{
			if (bools.GetValueOrDefault (name) != value) Host.Say (this, name + "=" + value);
			bools [name] = value;
		}

		public void SetTrigger (string name) => Host.Say (this, "trigger " + name);

		public void Play (string state)
		{
			Host.Say (this, "play " + state);
			foreach (var e in events.Where (e => e.state == state))
				Host.Schedule (this, null, e.delay, -1, () => Host.Send (gameObject, e.message));
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		double end = -1;
		public bool isPlaying => loop ? end >= 0 : Host.now < end;

		/// <summary>Printed each time it starts; a Play while the clip still sounds starts it again.</summary>
		public void Play ()
		{
			Host.Say (this, "sound " + clip?.name);
			end = Host.now + (clip?.length ?? 0);
		}

		public void Stop ()
		{
			if (isPlaying) Host.Say (this, "sound stopped");
			end = -1;
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Host.Say (clip, "sound played");
	}

	public static class AudioListener
	{
		static float current = 1;
		public static float volume {
			get => current;
			set { if (current != value) System.Console.WriteLine ("AudioListener: volume=" + value); current = value; }
		}
	}

	public class ParticleSystem : Component
	{
		public float gravityModifier;
		public void Play () => Host.Say (this, "particles");
		/// <summary>
		/// Does nothing, while Unity's Stop ends the emission.
		/// </summary>
		public void Stop () { }
	}

	public class Camera : Component
	{
		public static Camera main => GameObject.FindGameObjectsWithTag ("MainCamera").FirstOrDefault ()?.GetComponent<Camera> ();
		/// <summary>
		/// Returns the point unchanged; Unity converts screen pixels into world coordinates through
		/// the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public float mass = 1;
		internal bool moved;
		public void AddForce (Vector2 force) => velocity += force * (1 / mass * Host.FrameTime);

		/// <summary>Sets the position in place of this frame's move by velocity.</summary>
		public void MovePosition (Vector2 position)
		{
			transform.position = position;
			moved = true;
		}
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
		/// <summary>Host: the box around the object's position that OverlapPoint tests.</summary>
		public Vector2 size = Vector2.one;
	}

	public class Collision2D
	{
		public Collision2D (Collider2D collider, Vector2 relativeVelocity)
		{
			this.collider = collider;
			this.relativeVelocity = relativeVelocity;
		}
		public Collider2D collider { get; }
		public GameObject gameObject => collider.gameObject;
		public Vector2 relativeVelocity { get; }
	}

	public static class Physics2D
	{
		static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)> ();

		/// <summary>
		/// Only records the pair, which nothing reads; in Unity, colliders on the two layers stop
		/// colliding.
		/// </summary>
		public static void IgnoreLayerCollision (int layer1, int layer2) => ignored.Add ((layer1, layer2));

		/// <summary>
		/// Tests an axis-aligned box of size around each position, ignoring rotation, scale and
		/// offset, which Unity's collider shapes take into account.
		/// </summary>
		public static Collider2D OverlapPoint (Vector2 point) =>
			Host.FindAll (g => g.GetComponent<Collider2D> () is Collider2D c && Inside (c, point))
				.Select (g => g.GetComponent<Collider2D> ()).FirstOrDefault ();

		static bool Inside (Collider2D c, Vector2 p)
		{
			Vector3 at = c.transform.position;
			return System.Math.Abs (p.x - at.x) <= c.size.x / 2 && System.Math.Abs (p.y - at.y) <= c.size.y / 2;
		}
	}
}
namespace UnityEngine.UI
{
	public class Text : GUIText { }
}
