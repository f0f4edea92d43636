// Stand-in for the Unity engine: the time of the frame.
namespace UnityEngine;

public class Time {
	public static float time { get; internal set; }
	public static float deltaTime = 0.02f;
}
