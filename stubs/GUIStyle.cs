// Stand-in for the Unity engine: how a GUI control looks.
namespace UnityEngine;

public class GUIStyle {
	public string name;

	public GUIStyle (string name) { this.name = name; }
}
