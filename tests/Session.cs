using System.IO;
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

	public static string Play(string scene, params string[] commands)
	{
		var session = new Session(scene);
		return session.Run(commands);
	}
}
