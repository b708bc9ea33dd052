// The start: does the engine's part for the scripts in src/. It builds the scenes (Scenes.cs),
// starts in the splash and turns each typed line into game time, a tap, a zone entry or a hit,
// then runs a frame so that a scene load takes effect.
using System;
using System.Globalization;
using UnityEngine;

Scenes.Register();
Engine.Start("load");
Engine.Frame();
for (string line; (line = Console.ReadLine()) != null; Engine.Frame())
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	var o = words.Length > 1 ? Engine.Find(words[1]) : null;
	if (words is ["wait", var seconds])
		Engine.Run(float.Parse(seconds, CultureInfo.InvariantCulture));
	else if (words.Length > 1 && o == null)
		Console.WriteLine(words[1] + " is not in the scene");
	else if (words is ["tap", _, var method])
		Engine.Send(o, method);
	else if (words is ["tap", _, var numbered, var number])
		Engine.Send(o, numbered, int.Parse(number));
	else if (words is ["enter", _, var zone])
		Engine.Enter(o, zone);
	else if (words is ["hit", _, var body])
		Engine.Hit(o, body);
	else if (words is ["show", _])
		Console.WriteLine($"{o.name}: {(o.activeSelf ? "shown" : "hidden")}, at {o.transform.position}, turned {o.transform.rotation}");
	else
		Console.WriteLine("commands: wait SECONDS | tap OBJECT METHOD [NUMBER] | enter OBJECT TAG | hit OBJECT TAG | show OBJECT");
}
