// Stand-in for the Unity engine: a set of GUI styles.
namespace UnityEngine;

public class GUISkin : Object {
	public GUIStyle[] customStyles;
}
