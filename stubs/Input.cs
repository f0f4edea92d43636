// Stand-in for the Unity engine: the key that the host pressed for this frame.
namespace UnityEngine;

public enum KeyCode { Escape = 27 }

public class Input {
	public static bool GetKeyDown (KeyCode key) { return PlayerLoop.key == key; }
}
