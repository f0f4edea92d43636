// Stand-in for the Unity engine: the screen size, which the host may set.
using System;

namespace UnityEngine;

public class Screen {
	static int screenWidth = 1920, screenHeight = 1080;

	public static int width { get { return Read(screenWidth); } set { screenWidth = value; } }
	public static int height { get { return Read(screenHeight); } set { screenHeight = value; } }

	// As in Unity, not while a script is being constructed.
	static int Read (int size) {
		if (MonoBehaviour.constructing)
			throw new InvalidOperationException("Screen may not be read from a MonoBehaviour constructor; read it in Awake or Start.");
		return size;
	}
}
