// Stand-in for the Unity engine: a texture for each file in the Resources folder beside the program.
using System;
using System.IO;

namespace UnityEngine;

public class Resources {
	// Null where no such file is there.
	public static Object Load (string path, Type systemTypeInstance) {
		string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
		return Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0 ? new Texture(path) : null;
	}
}
