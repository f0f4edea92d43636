// Stand-in for the Unity engine: the screen size, which the host may set.
namespace UnityEngine;

public class Screen {
	public static int width = 1920;
	public static int height = 1080;
}
