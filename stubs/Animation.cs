// Stand-in for the Unity engine: knows which clip plays, and plays it until another one starts.
namespace UnityEngine;

public class Animation : Behaviour {
	string playing;

	public void Play (string animation) { playing = animation; }

	public bool IsPlaying (string name) { return playing == name; }
}
