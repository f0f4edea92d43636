// Plays Unity's part for one of the game's scripts: builds its scene as the Inspector would, runs the frames and feeds typed input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Program {
	/// <summary>
	/// Main accepts only these names. Each must name a type with no namespace in the assembly that
	/// holds PlayButton, because GetType is called with the bare name.
	/// </summary>
	static readonly string[] scripts = { "PlayButton", "ArWaeponcam1", "GotoNextLevel", "EnemyCheckKilled", "HeliInvoke", "HeliAI", "HeliAI1", "HeliAIReturn", "HeliControllerLevel2", "EnemyScriptActiveDeactive", "EnemyScriptActiveDeactive1", "MIniTanksBulletCollision" };

	public static int Main (string[] args) {
		if (args.Length != 1 || !scripts.Contains(args[0])) {
			Console.WriteLine("Name one of the game's scripts: " + string.Join(", ", scripts));
			return 1;
		}
		// Building only sets up the scene and runs no frame. Awake and Start first run in the
		// frame started by the first wait, click or key command.
		MonoBehaviour script = Build(typeof(PlayButton).Assembly.GetType(args[0]));
		string line;
		// The loop ends at end of input or once a script calls Application.Quit. quitCalled is
		// tested before reading, so no line is read after a quit.
		while (!Application.quitCalled && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// An error from one command is printed, and the next line is still read. Such errors
			// include a missing word, a number that does not parse or an unknown name.
			try {
				if (words.Length > 0)
					Command(script, words);
			} catch (Exception e) {
				Console.WriteLine(e.Message);
			}
		}
		return 0;
	}

	// One GameObject holding the script, an AudioSource and an Animation.
	public static MonoBehaviour Build (Type type) {
		GameObject holder = new GameObject(type.Name);
		holder.AddComponent<AudioSource>();
		holder.AddComponent<Animation>();
		// The AudioSource and Animation are added before the script, so the script's audio and
		// animation properties find them on the same holder.
		return Wire((MonoBehaviour)holder.AddComponent(type));
	}

	// Each public field of a reference type gets a fresh object named after the field.
	static MonoBehaviour Wire (MonoBehaviour behaviour) {
		// Only public fields of the listed engine types and of MonoBehaviour subclasses are
		// filled. Numbers, strings, bools and other fields keep their own initial values.
		foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			Type type = field.FieldType;
			string name = field.Name;
			if (type == typeof(GameObject))
				field.SetValue(behaviour, new GameObject(name));
			else if (type == typeof(Transform))
				field.SetValue(behaviour, new GameObject(name).transform);
			else if (type == typeof(Texture))
				field.SetValue(behaviour, new Texture(name));
			else if (type == typeof(AudioClip))
				field.SetValue(behaviour, new AudioClip(name));
			else if (type == typeof(GUISkin))
				field.SetValue(behaviour, new GUISkin { name = name, customStyles = Enumerable.Range(0, 8).Select(i => new GUIStyle("style" + i)).ToArray() });
			else if (type.IsSubclassOf(typeof(MonoBehaviour)))
				field.SetValue(behaviour, Wire((MonoBehaviour)new GameObject(name).AddComponent(type)));
		}
		return behaviour;
	}

	static void Command (MonoBehaviour script, string[] words) {
		switch (words[0]) {
		case "wait":
			// Seconds become frames in Run. For example, "wait 1" at a deltaTime of 0.02 runs 50
			// frames.
			PlayerLoop.Run(Number(words[1]));
			break;
		case "click":
			// Frame clears the click at its end, so one frame runs at once. In that frame's OnGUI,
			// the first button whose rectangle holds the point takes it.
			PlayerLoop.Click(Number(words[1]), Number(words[2]));
			PlayerLoop.Frame();
			break;
		case "key":
			// The key must be a KeyCode name, so only Escape parses here.
			PlayerLoop.Press(Enum.Parse<KeyCode>(words[1]));
			PlayerLoop.Frame();
			break;
		case "set":
			FieldInfo field = Known(script.GetType().GetField(words[1]), words[1]);
			// Works for convertible field types such as int, float, bool and string, with a dot
			// for decimals in any locale. Any other field type throws, and Main prints the error.
			field.SetValue(script, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
			break;
		case "move":
			// Find sees only objects that are active in the hierarchy, so a hidden object can't be
			// moved by name.
			Find(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
			break;
		case "add":
			Transform parent = Find(words[1]).transform;
			// A child of that name is reused if the parent already has one; otherwise a new object
			// is made and parented.
			Transform child = parent.Find(words[2]) ?? new GameObject(words[2]).transform;
			child.parent = parent;
			// The engine's types are tried first, then the game's. For example, "add EnemiesCamp
			// guard CapsuleCollider" resolves to UnityEngine.CapsuleCollider.
			Type type = typeof(GameObject).Assembly.GetType("UnityEngine." + words[3]) ?? typeof(PlayButton).Assembly.GetType(words[3]);
			child.gameObject.AddComponent(Known(type, words[3]));
			break;
		case "destroy":
			// The object leaves the scene only at the end of the next frame, so "wait" must follow
			// before the change can be seen.
			UnityEngine.Object.Destroy(Find(words[1]));
			break;
		case "anim":
			script.animation.Play(words[1]);
			break;
		case "hit":
			// The tagged object stays in the scene afterwards. The message reaches every script on
			// the holder at once, outside any frame.
			script.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("hit") { tag = words[1] } });
			break;
		case "show":
			Show(script);
			break;
		default:
			throw new ArgumentException("Unknown command: " + words[0]);
		}
	}

	static void Show (MonoBehaviour script) {
		Console.WriteLine("position: " + script.transform.position);
		// DeclaredOnly limits this to the script's own fields, leaving out inherited ones such as
		// enabled.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			Console.WriteLine(field.Name + ": " + Describe(field.GetValue(script)));
		foreach (Type type in typeof(PlayButton).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
				Console.WriteLine(type.Name + "." + field.Name + ": " + field.GetValue(null));
		Console.WriteLine("Application.loadedLevel: " + Application.loadedLevel);
		Console.WriteLine("AudioListener.volume: " + AudioListener.volume);
		foreach (var pair in PlayerPrefs.keys)
			Console.WriteLine("PlayerPrefs " + pair.Key + ": " + pair.Value);
		// Only what the last frame drew, since each frame clears the list before OnGUI.
		foreach (string drawn in GUI.drawn)
			Console.WriteLine("GUI drew " + drawn);
	}

	/// <summary>
	/// GameObject and Behaviour are checked before the general Object case, because every engine
	/// type derives from Object. A null value prints as an empty string.
	/// </summary>
	static string Describe (object value) {
		if (value is GameObject gameObject)
			return (gameObject.activeSelf ? "active" : "inactive") + " at " + gameObject.transform.position;
		if (value is Behaviour behaviour)
			return (behaviour.enabled ? "enabled" : "disabled") + " at " + behaviour.transform.position;
		if (value is Transform transform)
			return "at " + transform.position;
		if (value is UnityEngine.Object named)
			return named.name;
		return "" + value;
	}

	static GameObject Find (string name) { return Known(GameObject.Find(name), name); }

	static T Known<T> (T found, string name) {
		if (found == null)
			throw new ArgumentException("No such name here: " + name);
		return found;
	}

	/// <summary>
	/// Parsed with the invariant culture, so "2.5" means the same under any system locale.
	/// </summary>
	static float Number (string text) { return float.Parse(text, CultureInfo.InvariantCulture); }
}
