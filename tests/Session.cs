using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// The engine's state is the player's own, one scene at a time: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays a scene from Player with typed commands, as a user does, and keeps what it printed.
public class Session
{
	readonly StringWriter output = new StringWriter();
	public readonly Player player;
	int seen;

	public Session(string scene)
	{
		player = new Player(output);
		player.Load(scene);
	}

	// Runs the commands and gives what was printed since the last call, the scene's loading included.
	public string Run(params string[] commands)
	{
		foreach (var command in commands)
			player.Run(command);
		string all = output.ToString(), printed = all.Substring(seen);
		seen = all.Length;
		return printed;
	}

	// A number that `show NAME` prints, such as x or opacity.
	public float Shown(string name, string key)
	{
		return float.Parse(Regex.Match(Run("show " + name), " " + key + "=(-?[0-9.]+)").Groups[1].Value, CultureInfo.InvariantCulture);
	}

	public static string Play(string scene, params string[] commands)
	{
		var session = new Session(scene);
		return session.Run(commands);
	}
}
