using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's game as a user does: commands of the example's console, one a line.</summary>
public abstract class Play
{
	protected const string SoloMenu = "tap SoloGameButton\nwait 0.2\n";
	protected static StringWriter printed;

	protected static void Start(string commands)
	{
		printed = new StringWriter();
		Console.SetOut(printed);
		Device.Start();
		Then(commands);
	}

	protected static void Then(string commands)
	{
		Device.Run(new StringReader(commands));
	}

	/// <summary>From the solo menu: pick the part (level) and hero, then Start Game.</summary>
	protected static void StartGame(string part, string hero)
	{
		Start(SoloMenu + "tap PartChoosen\nwait 0.1\ntap " + part + "\nwait 0.2\ntap HeroChoosen\nwait 0.1\ntap " + hero + "\nwait 0.2\ntap StartGameButton\n");
	}

	protected static GameObject Obj(string name) { return GameObject.Find(name); }

	protected static float Alpha(string name) { return Obj(name).guiTexture.color.a; }

	protected static int Count(string name)
	{
		int n = 0;
		foreach (GameObject go in Engine.Objects) if (go.name == name) n++;
		return n;
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.001f, "expected " + expected + ", was " + actual);
	}
}
