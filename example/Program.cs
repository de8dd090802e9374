/*
 * The start: builds the scene, then reads typed commands, one a line, until end of input, quit
 * or Application.Quit, running at least one frame after each:
 *   click NAME | key escape | touch NAME stationary|ended | hit A B [speed] | wait SECONDS | show NAME | quit
 */
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	static void Main ()
	{
		Scene.Build ();
		Host.Frame ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			string[] w = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			if (w [0] == "quit") break;
			int frames = 1;
			// A NAME may hold spaces ("tile 7"): it is the rest of the line, less touch's phase.
			string name = string.Join (" ", w [1..(w [0] == "touch" ? ^1 : ^0)]);
			GameObject go = w [0] == "hit" ? GameObject.Find (w [1]) : GameObject.Find (name);
			if (w [0] == "wait" && w.Length == 2) {
				frames = (int)Math.Round (float.Parse (w [1], CultureInfo.InvariantCulture) / Host.FrameTime);
			} else if (w [0] == "key" && line.Contains ("escape")) {
				Host.Key (KeyCode.Escape);
			} else if (w [0] == "show" && Host.FindAny (name) is GameObject any) {
				Console.WriteLine (any.name + ": position=" + (Vector2)any.transform.position + " velocity=" + any.GetComponent<Rigidbody2D> ()?.velocity + " active=" + any.activeInHierarchy);
			} else if (w.Length > 1 && !go) {
				Console.WriteLine (name + ": not shown");
			} else if (w [0] == "click" && Scene.buttons.TryGetValue (name, out var button)) {
				Host.Send (button.panel, button.handler);
			} else if (w [0] == "click") {
				Host.Send (go, "OnMouseDown");
			} else if (w [0] == "touch" && w.Length > 2) {
				Host.Touch (go.transform.position, w [2] == "ended" ? TouchPhase.Ended : TouchPhase.Stationary);
			} else if (w [0] == "hit" && w.Length >= 3 && GameObject.Find (w [2]) is GameObject other && other) {
				Hit (go, other, w.Length > 3 ? float.Parse (w [3], CultureInfo.InvariantCulture) : 0);
			} else {
				Console.WriteLine ("unknown command: " + line);
			}
			for (int i = 0; i < frames && !Host.quit; i++) Host.Frame ();
		}
	}

	/// <summary>A contact between a and b: triggers when either collider is one, else a collision.</summary>
	static void Hit (GameObject a, GameObject b, float speed)
	{
		Collider2D ca = a.GetComponent<Collider2D> (), cb = b.GetComponent<Collider2D> ();
		if (ca.isTrigger || cb.isTrigger) {
			Host.Send (a, "OnTriggerEnter2D", cb);
			Host.Send (b, "OnTriggerEnter2D", ca);
			return;
		}
		foreach (string message in new[] { "OnCollisionEnter2D", "OnCollisionStay2D" }) {
			Host.Send (a, message, new Collision2D (cb, new Vector2 (speed, 0)));
			Host.Send (b, message, new Collision2D (ca, new Vector2 (speed, 0)));
		}
	}
}
