/*
 * Plays the game from a text script. Start resets the finger state and calls Game.Start. Run then
 * reads one command per line and turns it into zero or more calls to Engine.Frame, each 1/30 s
 * long and carrying the touches the command makes. The field held carries a finger that stays down
 * across commands, and Step makes it stationary after each frame it is sent in. A command that
 * fails prints its reason and the line. Reading stops at end of input or once Engine.HasQuit is
 * set.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The device: turns the commands read from input into frames of 1/30 s with touches, and prints the
/// screen on "show". Blank lines and lines starting with # are skipped.
/// </summary>
public static class Device
{
	public const float FrameTime = 1f / 30;
	/// <summary>
	/// The finger kept down from "down" until "up", or null; "tap", "move" and "wait" send it in
	/// their frames too.
	/// </summary>
	private static Touch? held;

	public static void Main()
	{
		Start();
		Run(Console.In);
	}

	/// <summary>No finger down, and the game started anew.</summary>
	public static void Start()
	{
		// Cleared before the game is rebuilt, so a finger left down by an earlier run is not sent
		// into the new game.
		held = null;
		Game.Start();
	}

	public static void Run(TextReader input)
	{
		string line;
		// HasQuit is tested before each read, so no line after the one that quit is read.
		while (!Engine.HasQuit && (line = input.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			// Runs of spaces give no empty words; the trimmed line is not empty here, so w[0]
			// always exists.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string problem;
			try
			{
				problem = Command(words);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				// FormatException comes from a number or flag that does not parse, and
				// IndexOutOfRangeException from too few words, as in "move 5". Any other exception
				// is not caught here and leaves Run.
				problem = "cannot read";
			}
			if (problem != null) Console.WriteLine(problem + ": " + line);
		}
	}

	private static string Command(string[] w)
	{
		switch (w[0])
		{
			case "tap":
			case "down":
				Vector2? at = Point(w);
				if (at == null) return "not on screen";
				// A tap made while a finger is held gets id 1, so it differs from the held finger,
				// which has id 0.
				Touch touch = new Touch { fingerId = held.HasValue ? 1 : 0, position = at.Value, phase = TouchPhase.Began };
				if (w[0] == "down")
				{
					held = touch;
					Step(null);
					return null;
				}
				// A tap is two frames at one position, Began and then Ended, with any held finger
				// sent first and stationary in both.
				Step(touch);
				touch.phase = TouchPhase.Ended;
				Step(touch);
				return null;
			case "move":
				if (held == null) return "no finger is down";
				Vector2 delta = new Vector2(Number(w[1]), Number(w[2]));
				// Moves add up: held at (100, 50), "move 10 -5" gives (110, 45) with delta (10,
				// -5).
				held = new Touch { position = held.Value.position + delta, deltaPosition = delta, phase = TouchPhase.Moved };
				Step(null);
				return null;
			case "up":
				if (held == null) return "no finger is down";
				held = new Touch { position = held.Value.position, phase = TouchPhase.Ended };
				Step(null);
				// Cleared after Step, so the Ended touch goes out in one frame and the finger is
				// absent from later ones.
				held = null;
				return null;
			case "wait":
				// Seconds are rounded to whole frames. "wait 1" gives 30 frames, "wait 0.01"
				// rounds 0.3 to none, a negative time runs none, and a quit ends the wait early.
				for (int i = (int)Math.Round(Number(w[1]) / FrameTime); i > 0 && !Engine.HasQuit; i--) Step(null);
				return null;
			case "tilt":
				// No frame runs; the tilt stays until the next tilt or Engine.Reset, with z always
				// 0.
				Input.acceleration = new Vector3(Number(w[1]), Number(w[2]), 0);
				return null;
			case "set":
				return Set(w[1], w[2], w[3]);
			case "show":
				Show();
				return null;
		}
		return "unknown command";
	}

	/// <summary>One frame with the held finger (first) and another touch, then the held finger rests.</summary>
	private static void Step(Touch? other)
	{
		Touch[] touches = held.HasValue && other.HasValue ? new[] { held.Value, other.Value }
			: held.HasValue ? new[] { held.Value } : other.HasValue ? new[] { other.Value } : new Touch[0];
		Engine.Frame(FrameTime, touches);
		if (held.HasValue) held = new Touch { position = held.Value.position, phase = TouchPhase.Stationary };
	}

	private static float Number(string word)
	{
		// Invariant culture, so "0.5" reads the same on every machine and "0,5" throws
		// FormatException.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>The pixel X Y, or the centre of the shown GUI object NAME.</summary>
	private static Vector2? Point(string[] w)
	{
		// Exactly two words after the command are pixel coordinates; otherwise the second word is
		// an object name.
		if (w.Length == 3) return new Vector2(Number(w[1]), Number(w[2]));
		GameObject go = GameObject.Find(w[1]);
		if (go == null || go.guiTexture == null) return null;
		Rect r = go.guiTexture.GetScreenRect();
		// The middle of the texture's screen rect: x 200, y 100, 80 by 40 gives (240, 120).
		return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>The inspector: sets a public number or flag field of a component on the object.</summary>
	private static string Set(string name, string componentField, string value)
	{
		GameObject go = GameObject.Find(name);
		string[] parts = componentField.Split('.');
		// The component name is looked up first among the scripts in Assembly-CSharp, then as a
		// UnityEngine type such as Light.
		Type type = Type.GetType(parts[0] + ", Assembly-CSharp") ?? typeof(GameObject).Assembly.GetType("UnityEngine." + parts[0]);
		Component component = go == null || type == null ? null : go.GetComponent(type);
		// The second part must be a single field name; "Light" or "Light.a.b" give no field.
		FieldInfo field = component == null || parts.Length != 2 ? null : type.GetField(parts[1]);
		if (field == null) return "no such object, component or field";
		// A bool field takes "true" or "false"; any other field gets the number converted to its
		// type, so "50" sets an int field to 50.
		field.SetValue(component, field.FieldType == typeof(bool) ? bool.Parse(value) : Convert.ChangeType(Number(value), field.FieldType));
		return null;
	}

	private static void Show()
	{
		// Prefabs are not in Engine.Objects, so only scene objects print, in scene order.
		foreach (GameObject go in Engine.Objects)
		{
			if (!go.active) continue;
			string line = "  " + go.name;
			GUITexture texture = go.guiTexture;
			GUIText text = go.GetComponent<GUIText>();
			// Each object shows one of texture, text or transform; alpha prints with at most two
			// decimals, 0.5 as "0.5".
			if (texture != null) line += " texture " + texture.texture + " alpha " + texture.color.a.ToString("0.##", CultureInfo.InvariantCulture) + " rect " + texture.GetScreenRect();
			else if (text != null) line += " text \"" + text.text + "\" color " + text.material.color;
			else line += " position " + go.transform.position + " rotation " + go.transform.rotation;
			Light light = go.GetComponent<Light>();
			if (light != null) line += " light " + light.intensity.ToString(CultureInfo.InvariantCulture);
			if (go.animation != null && go.animation.isPlaying) line += " playing " + go.animation.clip;
			Camera camera = go.GetComponent<Camera>();
			if (camera != null) line += " projection " + camera.projectionMatrix;
			Console.WriteLine(line);
		}
	}
}
