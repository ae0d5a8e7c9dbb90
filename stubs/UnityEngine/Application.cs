// Stand-in for Unity's engine (UnityEngine), which is not rebuilt here: the player, its clock, screen, input and resources.
using System;

namespace UnityEngine
{
	public static class Application
	{
		// What the player does that a user would see or hear; the host prints it.
		internal static Action<string> report = s => { };
		internal static string levelToLoad;
		internal static bool quitting;

		// As Unity: the scene is replaced at the end of the frame. A missing name asks for no scene that exists.
		public static void LoadLevel(string name)
		{
			levelToLoad = name ?? "";
		}

		public static void Quit()
		{
			quitting = true;
			report("quit");
		}

		public static void OpenURL(string url)
		{
			report("url " + url);
		}
	}

	// Game time, advanced by the host a frame at a time.
	internal static class Time
	{
		internal const double frameLength = 1.0 / 30;
		internal static int frame;

		internal static double now
		{
			get { return frame * frameLength; }
		}

		// Whether game time has come to the moment given, allowing for rounding of the frame steps.
		internal static bool Reached(double moment)
		{
			return now >= moment - 1e-6;
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1024; }
		}

		public static int height
		{
			get { return 768; }
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	public static class Input
	{
		// Set by the host for each frame.
		internal static bool held, pressed, released;
		internal static KeyCode key;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && pressed;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && released;
		}

		public static bool GetKeyDown(KeyCode code)
		{
			return code == key;
		}

		public static bool GetKeyDown(string name)
		{
			return key != KeyCode.None && string.Equals(key.ToString(), name, StringComparison.OrdinalIgnoreCase);
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public static class Resources
	{
		// The art is not part of the project: a blank texture named by its path.
		public static Object Load(string path)
		{
			return new Texture2D { name = path };
		}
	}
}
