// Stand-in for the Unity engine: the base of every engine object.
namespace UnityEngine;

public class Object {
	public string name;

	// Takes effect at the end of the frame.
	public static void Destroy (Object obj) {
		if (obj is GameObject gameObject)
			PlayerLoop.destroying.Add(gameObject);
	}
}
