// Stand-in for the Unity engine: a part of a GameObject.
namespace UnityEngine;

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
}
