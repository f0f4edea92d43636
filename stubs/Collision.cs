// Stand-in for the Unity engine: what a collision hit.
namespace UnityEngine;

public class Collision {
	public GameObject gameObject;
}
