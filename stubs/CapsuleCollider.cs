// Stand-in for the Unity engine: a collider, here only a marker.
namespace UnityEngine;

public class CapsuleCollider : Component {
}
