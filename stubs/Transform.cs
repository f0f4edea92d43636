// Stand-in for the Unity engine: an object's place in the scene and in the hierarchy.
using System.Collections.Generic;

namespace UnityEngine;

public enum Space { World, Self }

public class Transform : Component {
	public Vector3 position;
	public Vector3 eulerAngles;
	internal List<Transform> children = new List<Transform>();
	Transform parentTransform;

	public Transform parent {
		get { return parentTransform; }
		set {
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null)
				value.children.Add(this);
		}
	}

	// A child by name, active or not.
	public Transform Find (string name) { return children.Find(child => child.gameObject.name == name); }

	public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo) {
		eulerAngles += new Vector3(xAngle, yAngle, zAngle);
	}
}
