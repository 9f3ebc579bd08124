using System;
using System.IO;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>A new player, started at build index 0, whose printing is captured.</summary>
public class Play
{
	readonly StringWriter output = new StringWriter ();
	readonly Player player;

	public Play ()
	{
		Console.SetOut (output);
		player = new Player ();
	}

	/// <summary>Goes on to the scene through the player's set-up, as a scene load does, and runs
	/// its first frame.</summary>
	public Play (string scene) : this ()
	{
		SceneManager.LoadScene (scene);
		Do ("wait 0.04");
	}

	/// <summary>All that the player has printed so far.</summary>
	public string Printed => output.ToString ();

	/// <summary>Runs the command lines and returns what they printed.</summary>
	public string Do (params string[] lines)
	{
		int start = output.GetStringBuilder ().Length;
		foreach (var line in lines)
			player.Do (line);
		return output.ToString ().Substring (start);
	}
}
