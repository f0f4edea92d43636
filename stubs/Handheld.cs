// Stand-in for the Unity engine: the device's activity indicator, which it only names.
using System;

namespace UnityEngine;

public enum AndroidActivityIndicatorStyle { Large }

public class Handheld {
	public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) {
		Console.WriteLine("Handheld: activity indicator style " + style);
	}

	public static void StartActivityIndicator () {
		Console.WriteLine("Handheld: activity indicator started");
	}
}
