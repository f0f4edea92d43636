// Stand-in for the Unity engine: the player loop, which the host calls to run frames and feed input.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class PlayerLoop {
	internal static List<GameObject> scene = new List<GameObject>();
	internal static List<GameObject> destroying = new List<GameObject>();
	internal static List<(float due, MonoBehaviour owner, Action call)> timers = new List<(float, MonoBehaviour, Action)>();
	internal static Vector3? click;
	internal static KeyCode? key;
	static int frames;

	// Awake, Start, Update, the due Invokes and coroutines, OnGUI, then the Destroys.
	public static void Frame () {
		foreach (MonoBehaviour behaviour in Behaviours())
			if (!behaviour.awake && behaviour.gameObject.activeInHierarchy) {
				behaviour.awake = true;
				behaviour.Send("Awake", null);
			}
		foreach (MonoBehaviour behaviour in Behaviours())
			if (!behaviour.started && behaviour.live) {
				behaviour.started = true;
				behaviour.Send("Start", null);
			}
		Send("Update");
		var due = timers.Where(timer => timer.due <= Time.time).OrderBy(timer => timer.due).ToList();
		timers.RemoveAll(due.Contains);
		foreach (var timer in due)
			if (!timer.owner.gameObject.destroyed)
				timer.call();
		GUI.drawn.Clear();
		Send("OnGUI");
		foreach (GameObject gameObject in destroying)
			gameObject.Leave();
		destroying.Clear();
		click = null;
		key = null;
		Time.time = ++frames * Time.deltaTime;
	}

	// At least one frame.
	public static void Run (float seconds) {
		for (int frame = 0; frame < Math.Max(1, Math.Round(seconds / Time.deltaTime)); frame++)
			Frame();
	}

	// A tap at a GUI point, from the top left, in the next frame.
	public static void Click (float x, float y) { click = new Vector3(x, y, 0); }

	public static void Press (KeyCode pressed) { key = pressed; }

	public static void Clear () {
		scene.Clear();
		destroying.Clear();
		timers.Clear();
		click = null;
		key = null;
		frames = 0;
		Time.time = 0;
		PlayerPrefs.DeleteAll();
		AudioListener.volume = 1;
		Application.loadedLevel = 0;
		Application.quitCalled = false;
	}

	static List<MonoBehaviour> Behaviours () {
		return scene.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList();
	}

	static void Send (string message) {
		foreach (MonoBehaviour behaviour in Behaviours())
			if (behaviour.started && behaviour.live)
				behaviour.Send(message, null);
	}
}
