// Stand-in for the Unity engine: plays no sound, says what it was asked to play.
using System;

namespace UnityEngine;

public class AudioSource : Behaviour {
	public void PlayOneShot (AudioClip clip, float volumeScale) {
		Console.WriteLine("AudioSource: play " + clip.name + " at volume " + volumeScale * AudioListener.volume);
	}
}
