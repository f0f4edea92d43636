// Stand-in for the Unity engine: loads no scene and quits nothing, it says what it was asked.
using System;

namespace UnityEngine;

public class Application {
	public static int loadedLevel;
	// Set by Quit, for the host to stop.
	public static bool quitCalled;

	public static void LoadLevel (int index) {
		loadedLevel = index;
		Console.WriteLine("Application: load level " + index);
	}

	public static void OpenURL (string url) {
		Console.WriteLine("Application: open " + url);
	}

	public static void Quit () {
		quitCalled = true;
		Console.WriteLine("Application: quit");
	}
}
