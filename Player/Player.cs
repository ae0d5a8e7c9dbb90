// The start: plays the Unity player's part for the scene scripts in src/, and no more. It builds a plain
// scene for a script, runs its frames and follows its scene changes, driven by typed commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using iGUI;
using UnityEngine;

public class Player
{
	/// <summary>
	/// Lets Call find Awake, Start and Update on the script whether they are public or private, as
	/// long as they are instance methods.
	/// </summary>
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	const string Usage = "commands: wait S, click NAME, drag NAME TARGET, key Escape, load SCENE, show NAME, quit";
	/// <summary>
	/// Each scene gets one object for each of these names, holding an AudioSource with a two-second
	/// clip of the same name, so scripts can find them by name; for example, "show Back Sound"
	/// prints clip=Back Sound.
	/// </summary>
	static readonly string[] sounds = { "Sound1", "Sound2", "Sound3", "0 Sound", "1 Sound", "Back Sound" };

	// The tap targets that scripts find by object name: in scenes whose name starts with the first
	// value, objects numbered from the second are the fields named the third plus a number from the fourth.
	static readonly (string scene, int firstObject, string field, int firstField, int count)[] targets =
	{
		("000_Main", 51, "image", 2, 10),
		("001_Games", 2, "image", 2, 5),
		("Game3_", 13, "aya", 1, 3),
		("Jama3i_", 21, "image", 15, 7),
	};

	/// <summary>
	/// All messages go here, including the engine stubs' play, stop, url and quit lines, because
	/// the constructor points Application.report at it.
	/// </summary>
	readonly TextWriter output;
	/// <summary>
	/// Set only by a successful Load; ObjectName and Report read it.
	/// </summary>
	string scene;

	/// <summary>
	/// Becomes true on the quit command, or at the end of a frame in which the script called
	/// Application.Quit. Main's loop and a running wait both stop on it.
	/// </summary>
	public bool done { get; private set; }

	public Player(TextWriter output)
	{
		this.output = output;
		// The engine state is static, so each new player takes over the report line and clears any
		// quit left by an earlier player.
		Application.report = output.WriteLine;
		Application.quitting = false;
	}

	public static void Main(string[] args)
	{
		var player = new Player(Console.Out);
		Console.WriteLine(Usage);
		player.Load(args.Length > 0 ? args[0] : "Demo");
		string line;
		while (!player.done && (line = Console.ReadLine()) != null)
			player.Run(line);
	}

	public void Run(string line)
	{
		// rest is everything after the first word, so a name with spaces such as "Back Sound"
		// stays whole for click, show and load. drag takes its two names from single words, so
		// such a name can't be used there.
		var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "wait":
				if (!double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
				{
					output.WriteLine(Usage);
					break;
				}
				// At 30 frames a second, "wait 3.1" runs 93 frames and "wait 0.03" rounds 0.9 up
				// to one frame. A zero or negative time runs none.
				for (int i = (int)Math.Round(seconds / Time.frameLength); i > 0 && !done; i--)
					Frame();
				break;
			// Uses two frames: the press in one and the release in the next, both at the centre.
			// The root counts a click only when the element under the press is also under the
			// release.
			case "click":
				var at = Centre(rest);
				if (at == null) break;
				Press(at.Value);
				Release(at.Value);
				break;
			// Uses three frames: a press at the first element, one frame held with the mouse over
			// the second, then a release there. The press and release are over different elements,
			// so the root reports no click.
			case "drag":
				if (words.Length < 3)
				{
					output.WriteLine(Usage);
					break;
				}
				var from = Centre(words[1]);
				var to = Centre(words[2]);
				// Both names are looked up first, so each missing one prints its own "no element"
				// line.
				if (from == null || to == null) break;
				Press(from.Value);
				Input.mousePosition = to.Value;
				Frame();
				Release(to.Value);
				break;
			case "key":
				// Matches the key name ignoring case and writes it straight into Input.key. Frame
				// clears the key after one frame.
				if (!Enum.TryParse(rest, true, out Input.key))
				{
					output.WriteLine("no key " + rest);
					break;
				}
				Frame();
				break;
			case "load":
				Load(rest);
				break;
			case "show":
				Show(rest);
				break;
			case "quit":
				// Stops here without Application.Quit, so no "quit" line is printed.
				done = true;
				break;
			default:
				output.WriteLine(Usage);
				break;
		}
	}

	// Loading scene N takes the class iGUICode_N; a name with no class leaves the current scene.
	public void Load(string name)
	{
		// Clears the pending request first. Without this, a load started from Frame would run
		// again at the end of every later frame.
		Application.levelToLoad = null;
		var type = typeof(Player).Assembly.GetType("iGUICode_" + name);
		// An unknown name prints "no scene" and keeps the current scene running.
		if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
		{
			output.WriteLine("no scene " + name);
			return;
		}
		scene = name;
		// Old objects drop out of GameObject.InScene, so their Update and coroutines stop.
		GameObject.loaded.Clear();
		output.WriteLine("scene " + name);
		// The root goes onto the holder ahead of the script, so in each frame the root's animation
		// and clicks run before the script's Update. The root's Click also looks on this holder
		// for handlers.
		var holder = new GameObject(name);
		var root = (iGUIRoot)holder.AddComponent(typeof(iGUIRoot));
		var script = holder.AddComponent(type);
		// Sorted by metadata token, so the layout order is the same on every run.
		var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public).OrderBy(f => f.MetadataToken).ToArray();
		var gui = fields.Where(f => f.FieldType.IsSubclassOf(typeof(iGUIElement))).ToArray();
		// Lays the elements out in a near-square grid. For 10 elements: 4 columns, (10+3)/4 = 3
		// rows, cells 256×256, and cell 5 sits at (258, 258) with size 252×252. With no elements,
		// both counts stay at 1.
		int count = gui.Count(f => f.FieldType != typeof(iGUIRoot)), columns = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(count)));
		int width = Screen.width / columns, height = Screen.height / Math.Max(1, (count + columns - 1) / columns), cell = 0;
		foreach (var field in gui)
		{
			// A field typed iGUIRoot gets the scene's single root and takes no grid cell.
			iGUIElement element = root;
			if (field.FieldType != typeof(iGUIRoot))
			{
				// The object takes the mapped name while variableName keeps the field name, so
				// Element finds it under either one.
				element = (iGUIElement)new GameObject(ObjectName(field.Name)).AddComponent(field.FieldType);
				element.setPositionAndSize(new Rect(cell % columns * width + 2, cell / columns * height + 2, width - 4, height - 4));
				cell++;
			}
			element.variableName = field.Name;
			field.SetValue(script, element);
		}
		foreach (var sound in sounds)
			((AudioSource)new GameObject(sound).AddComponent(typeof(AudioSource))).clip = new AudioClip(sound, 2);
		// Only arrays still null after the script was built get the 400 entries; arrays filled by
		// the script's own initialisers are left as they are.
		foreach (var field in fields.Where(f => f.FieldType.IsArray && f.GetValue(script) == null))
			field.SetValue(script, Entries(field));
		// Runs at load time, not inside a frame. The new scene's first Update comes in the next
		// frame.
		Call(script, "Awake");
		Call(script, "Start");
	}

	string ObjectName(string field)
	{
		// The first matching row wins, and the scene is matched by prefix. In 000_Main, "image4"
		// gives 51 + 4 − 2 = "53-Image", while "image13" is past 2 + 10 and keeps its name.
		foreach (var t in targets)
			if (scene.StartsWith(t.scene) && field.StartsWith(t.field) && int.TryParse(field.Substring(t.field.Length), out int n) && n >= t.firstField && n < t.firstField + t.count)
				return t.firstObject + n - t.firstField + "-Image";
		return field;
	}

	// What the scene would hold in an inspector array: 400 entries, the most that any script indexes.
	static Array Entries(FieldInfo field)
	{
		var type = field.FieldType.GetElementType();
		var entries = Array.CreateInstance(type, 400);
		for (int i = 0; i < entries.Length; i++)
		{
			string name = field.Name + "[" + i + "]";
			// Elements of any other type stay null. A field SondLst holds "SondLst[2]" at index 2,
			// which is the name a play line prints.
			if (type == typeof(AudioClip)) entries.SetValue(new AudioClip(name, 2), i);
			if (type == typeof(string)) entries.SetValue(name, i);
		}
		return entries;
	}

	// One frame: Update of every enabled behaviour, then the coroutines; a scene asked for is loaded at its end.
	void Frame()
	{
		// The frame counter moves first, so a coroutine started during this frame's Update records
		// this frame and is not resumed until the next one.
		Time.frame++;
		// A snapshot, so objects made during Update wait for the next frame.
		var behaviours = GameObject.InScene<MonoBehaviour>().ToArray();
		foreach (var b in behaviours)
			if (b.enabled) Call(b, "Update");
		// Coroutines run after every Update, including those of disabled behaviours.
		foreach (var b in behaviours)
			b.RunCoroutines(Report);
		// A press, release or key lasts one frame; held lasts until Release.
		Input.pressed = Input.released = false;
		Input.key = KeyCode.None;
		// A LoadLevel made during this frame replaces the scene only now, after all Updates and
		// coroutines.
		if (Application.levelToLoad != null) Load(Application.levelToLoad);
		done |= Application.quitting;
	}

	void Press(Vector3 at)
	{
		Input.mousePosition = at;
		Input.held = Input.pressed = true;
		Frame();
	}

	void Release(Vector3 at)
	{
		Input.mousePosition = at;
		Input.held = false;
		Input.released = true;
		Frame();
	}

	void Call(object target, string method)
	{
		try
		{
			// Only exceptions thrown inside the invoked method are caught; a missing method is
			// skipped.
			target.GetType().GetMethod(method, Members, Type.EmptyTypes)?.Invoke(target, null);
		}
		catch (TargetInvocationException e)
		{
			Report(e);
		}
	}

	void Report(Exception e)
	{
		while (e is TargetInvocationException) e = e.InnerException;
		// Unwraps nested reflection wrappers first, so the line names the real exception and the
		// method that threw it.
		output.WriteLine("error in " + scene + ": " + e.GetType().Name + ": " + e.Message + " (" + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name + ")");
	}

	iGUIElement Element(string name)
	{
		// The first match in creation order, checked by field name or by object name.
		return GameObject.InScene<iGUIElement>().FirstOrDefault(e => e.variableName == name || e.gameObject.name == name);
	}

	// The element's centre as Unity gives the mouse position: counted up from the bottom.
	Vector3? Centre(string name)
	{
		var e = Element(name);
		// Unity counts mouse y from the bottom. For a rect at (2, 2) of size 252×252, this gives
		// (128, 640), and the root turns 640 back into 768 − 640 = 128.
		if (e != null) return new Vector3(e.rect.x + e.rect.width / 2, Screen.height - (e.rect.y + e.rect.height / 2), 0);
		output.WriteLine("no element " + name);
		return null;
	}

	void Show(string name)
	{
		var e = Element(name);
		// Elements are checked first, so sound objects, which have no element, fall through to
		// their AudioSource.
		var audio = GameObject.Find(name)?.audio;
		if (e != null)
			output.WriteLine(name + " x=" + Number(e.rect.x) + " y=" + Number(e.rect.y) + " width=" + Number(e.rect.width) + " height=" + Number(e.rect.height) + " opacity=" + Number(e.opacity) + " enabled=" + e.enabled + " image=" + e.image?.name);
		else if (audio != null)
			output.WriteLine(name + " clip=" + audio.clip?.name + " volume=" + Number(audio.volume) + " isPlaying=" + audio.isPlaying);
		else
			output.WriteLine("no element " + name);
	}

	static string Number(float f)
	{
		// Rounds to three places in the invariant culture, so 0.1f prints as 0.1 and Session.Shown
		// can parse it.
		return Math.Round(f, 3).ToString(CultureInfo.InvariantCulture);
	}
}
