// Stand-in for the Unity engine: the immediate-mode GUI. It draws nothing and records what was drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class GUI {
	public static GUISkin skin;
	// What the last frame drew, for the host to read.
	public static List<string> drawn = new List<string>();

	public static void DrawTexture (Rect position, Texture image) {
		if (image == null)
			Console.WriteLine("GUI.DrawTexture: texture is null");
		else
			drawn.Add("texture " + image.name + " at " + position);
	}

	public static bool Button (Rect position, Texture image, GUIStyle style) {
		return Button(position, image == null ? "" : image.name, style);
	}

	// True for the first button of the frame that holds the click.
	public static bool Button (Rect position, string text, GUIStyle style) {
		drawn.Add("button \"" + text + "\" " + style.name + " at " + position);
		if (PlayerLoop.click == null || !position.Contains(PlayerLoop.click.Value))
			return false;
		PlayerLoop.click = null;
		return true;
	}
}
