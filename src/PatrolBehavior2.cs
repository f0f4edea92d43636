/*
 * An empty script; the only way to use it is as a component that is enabled or disabled.
 */
using UnityEngine;

public class PatrolBehavior2 : MonoBehaviour {
}
