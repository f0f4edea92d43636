// Stand-in for the Unity engine: the base of the game's scripts.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Behaviour {
	internal static bool constructing;
	internal bool awake, started;

	internal bool live { get { return enabled && gameObject.activeInHierarchy; } }

	// Runs whether the behaviour is enabled or not.
	public void Invoke (string methodName, float time) {
		PlayerLoop.timers.Add((Time.time + time, this, () => Send(methodName, null)));
	}

	// Runs to the first yield now and resumes on a later frame.
	public void StartCoroutine (IEnumerator routine) {
		if (routine.MoveNext()) {
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			PlayerLoop.timers.Add((Time.time + (wait == null ? 0 : wait.seconds), this, () => StartCoroutine(routine)));
		}
	}

	public static void print (object message) { Console.WriteLine(message); }

	// Messages are found by name, public or not.
	internal void Send (string methodName, object value) {
		MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null)
			method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
	}
}
