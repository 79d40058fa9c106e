// The start: does the engine's part on the stand-in. It builds scene SCENE (default 0, the splash) and
// reads one command a line from standard input until the input ends, `quit`, or the game quits. It
// prints what the game prints, each level load, address opened, ad and share call and quit as they
// happen, and what `show` and `objects` ask for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

static class Program
{
	/// <summary>Within one command, a line that comes again (a game line even with other numbers) is
	/// counted rather than printed, as Unity's console collapses repeats; level loads, addresses, ads,
	/// shares and quits are always printed.</summary>
	static readonly Dictionary<string, (int count, string last)> repeats = new Dictionary<string, (int, string)>();

	static void Main(string[] args)
	{
		Scenes.Register();
		Host.Printed += Print;
		Host.LoadScene(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			if (words.Length == 0)
				continue;
			if (words[0] == "quit")
				break;
			try
			{
				Run(words);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("? " + e.Message);
			}
			Flush();
		}
		PlayerPrefs.Save();
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "wait":
				Frames((int)Math.Round(Number(w[1]) / Host.FrameTime), () => null);
				break;
			case "frames":
				Frames(int.Parse(w[1]), () => null);
				break;
			case "click":
				Frames(1, () => new FrameInput { click = new Vector2(Number(w[1]), Number(w[2])) });
				break;
			case "hold":
				Frames((int)Math.Round(Number(w[3]) / Host.FrameTime), () => new FrameInput { hold = new Vector2(Number(w[1]), Number(w[2])) });
				break;
			case "drag":
				Frames(1, () => new FrameInput { drag = new Vector2(Number(w[1]), Number(w[2])) });
				break;
			case "key":
				Frames(1, () => new FrameInput { key = Enum.Parse<KeyCode>(w[1]) });
				break;
			case "move":
				string name = string.Join(" ", w[1..^3]);
				GameObject target = GameObject.Find(name);
				if (target == null)
					Console.WriteLine("? no active object " + name);
				else
					target.transform.position = new Vector3(Number(w[^3]), Number(w[^2]), Number(w[^1]));
				break;
			case "show":
				foreach (Drawn drawn in Host.Drawn)
					Console.WriteLine("  " + drawn);
				List<string> sounds = Host.TakeSounds();
				Console.WriteLine("  sounds: " + (sounds.Count == 0 ? "none" : string.Join(", ", sounds)) + "; volume " + AudioListener.volume);
				break;
			case "objects":
				foreach (GameObject o in Host.ActiveObjects)
					Console.WriteLine($"  {o.name} [{o.tag}] {o.transform.position} turned {o.transform.eulerAngles}");
				break;
			default:
				Console.WriteLine("? commands: wait S, frames N, click X Y, hold X Y S, drag DX DY, key NAME, move NAME X Y Z, show, objects, quit");
				break;
		}
	}

	static void Frames(int count, Func<FrameInput> input)
	{
		for (int i = 0; i < count && !Host.QuitRequested; i++)
			Host.Frame(input());
	}

	static void Print(string line)
	{
		if (Regex.IsMatch(line, @"^\[(load|url|ads|share|quit)\]"))
		{
			Console.WriteLine(line);
			return;
		}
		string kind = line.StartsWith("[") ? line : Regex.Replace(line, @"-?\d+(\.\d+)?", "#");
		if (repeats.TryGetValue(kind, out var seen))
			repeats[kind] = (seen.count + 1, line);
		else
		{
			repeats[kind] = (0, line);
			Console.WriteLine(line);
		}
	}

	static void Flush()
	{
		foreach (var (count, last) in repeats.Values.Where(r => r.count > 0))
			Console.WriteLine($"  (and {count} more like that; the last: {last})");
		repeats.Clear();
	}
}
