// Stand-in for the Unity engine: an object of the scene, with its components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object {
	public string tag = "Untagged";
	public bool activeSelf { get; private set; } = true;
	public readonly Transform transform;
	internal List<Component> components = new List<Component>();
	internal bool destroyed;

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		PlayerLoop.scene.Add(this);
	}

	public void SetActive (bool value) { activeSelf = value; }

	// False while any parent is inactive.
	public bool activeInHierarchy {
		get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}

	public Component AddComponent (Type componentType) {
		Component component;
		MonoBehaviour.constructing = true;
		try {
			component = (Component)Activator.CreateInstance(componentType);
		} finally {
			MonoBehaviour.constructing = false;
		}
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

	public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }

	// This object and all below it, counting only those active in the hierarchy.
	public Component[] GetComponentsInChildren (Type type) {
		IEnumerable<Component> found = activeInHierarchy ? components.Where(type.IsInstanceOfType) : new Component[0];
		return found.Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren(type))).ToArray();
	}

	public T[] GetComponentsInChildren<T> () { return GetComponentsInChildren(typeof(T)).Cast<T>().ToArray(); }

	public static GameObject Find (string name) {
		return PlayerLoop.scene.FirstOrDefault(found => found.name == name && found.activeInHierarchy);
	}

	/// <summary>
	/// A message that no script handles is dropped silently here. Unity, with its default options,
	/// logs an error when there is no receiver.
	/// </summary>
	public void SendMessage (string methodName, object value) {
		foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			behaviour.Send(methodName, value);
	}

	// Leaves the scene with its children.
	internal void Leave () {
		destroyed = true;
		PlayerLoop.scene.Remove(this);
		foreach (Transform child in transform.children.ToList())
			child.gameObject.Leave();
		transform.parent = null;
	}
}
