// Stand-in for the Unity engine: stored settings, kept in a file in the working folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public class PlayerPrefs {
	const string file = "PlayerPrefs.txt";
	// Every key, for the host to read.
	public static Dictionary<string, string> keys = File.Exists(file)
		? File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1])
		: new Dictionary<string, string>();

	public static string GetString (string key) { return keys.GetValueOrDefault(key, ""); }

	public static void SetString (string key, string value) { keys[key] = value; }

	public static void Save () { File.WriteAllLines(file, keys.Select(pair => pair.Key + "\t" + pair.Value)); }

	public static void DeleteAll () { keys.Clear(); }
}
