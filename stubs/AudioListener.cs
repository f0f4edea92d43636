// Stand-in for the Unity engine: the volume of all sound.
namespace UnityEngine;

public class AudioListener : Behaviour {
	public static float volume = 1;
}
