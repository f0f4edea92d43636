// Stand-in for the Unity engine: a rectangle on the screen, from the top left.
namespace UnityEngine;

public struct Rect {
	public float x, y, width, height;

	public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

	public bool Contains (Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }

	public override string ToString () { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
}
