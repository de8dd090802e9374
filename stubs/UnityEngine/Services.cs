/*
 * Stand-in for the Unity engine's services: Input, Touch, Time, WaitForSeconds, PlayerPrefs (kept in
 * a file, see PLAYERPREFS_FILE), Application, Debug, Social (Google Play Games sign-in and
 * reports: always signs in, prints what it reports) and EventSystem (no UI layer here).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) => Host.keys.Contains (key);
		public static int touchCount => Host.touches.Count;
		public static Touch GetTouch (int index) => Host.touches [index];
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>Ints and strings in one file, written on every Set: one "key\ttype\tvalue" a line.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Unlike Unity, which writes prefs on Save or quit, values are read from this one file on
		/// first use and the whole file is rewritten by each SetInt or SetString.
		/// </summary>
		static readonly string file = Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "playerprefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values {
			get {
				if (values != null) return values;
				values = new Dictionary<string, object> ();
				if (File.Exists (file))
					foreach (string[] p in File.ReadAllLines (file).Select (l => l.Split ('\t', 3)).Where (p => p.Length == 3))
						values [p [0]] = p [1] == "int" ? int.Parse (p [2]) : p [2];
				return values;
			}
		}

		static void Set (string key, object value)
		{
			Values [key] = value;
			File.WriteAllLines (file, values.Select (v => v.Key + "\t" + (v.Value is int ? "int" : "string") + "\t" + v.Value));
		}

		public static int GetInt (string key) => Values.TryGetValue (key, out object v) && v is int i ? i : 0;
		public static string GetString (string key) => Values.TryGetValue (key, out object v) && v is string s ? s : "";
		public static bool HasKey (string key) => Values.ContainsKey (key);
		public static void SetInt (string key, int value) => Set (key, value);
		public static void SetString (string key, string value) => Set (key, value);
	}

	public static class Application
	{
		public static void Quit ()
		{
			Console.WriteLine ("Application: quit");
			Host.quit = true;
		}

		public static void OpenURL (string url) => Console.WriteLine ("Application: open " + url);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine ("log: " + message);
	}

	public class LocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate (Action<bool> callback)
		{
			authenticated = true;
			Console.WriteLine ("Social: signed in");
			callback (true);
		}
	}

	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser ();

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			Console.WriteLine ("Social: score " + score + " reported to " + board);
			callback (true);
		}

		public static void ReportProgress (string achievement, double progress, Action<bool> callback)
		{
			Console.WriteLine ("Social: " + achievement + " reported at " + progress + "%");
			callback (true);
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static readonly EventSystem current = new EventSystem ();
		/// <summary>
		/// Always false, so no touch is ever taken as landing on UI.
		/// </summary>
		public bool IsPointerOverGameObject () => false;
	}
}
