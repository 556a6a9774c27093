// The host's part: builds the scenes, loads scene 0 and plays it from commands read one a line.
// A key or click is given to one frame, and one more frame runs so that `screen` shows its result.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Engine.Reset(args.Length > 0 ? args[0] : "playerprefs.txt");
Scenes.Register();
Engine.LoadScene(0);
Engine.Frame();
for (string line; !Engine.QuitRequested && (line = Console.ReadLine()) != null;)
{
	string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
	string command = words.FirstOrDefault(), argument = words.Length > 1 ? words[1].Trim() : "";
	if (command == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		Engine.Run(seconds);
	else if (command == "key" && Enum.TryParse(argument, true, out KeyCode key))
	{
		Engine.Press(key);
		Engine.Run(2 / 60f);
	}
	else if (command == "click" && Engine.Gui.Any(c => c.kind == "Button" && (c.text == argument || c.style == argument)))
	{
		Vector2 centre = Engine.Gui.Last(c => c.kind == "Button" && (c.text == argument || c.style == argument)).rect.center;
		Engine.Click(centre.x, centre.y);
		Engine.Run(2 / 60f);
	}
	else if (command == "click")
		Console.WriteLine("no button named " + argument + " on screen");
	else if (command == "screen")
		foreach (Engine.GuiCall call in Engine.Gui) Console.WriteLine(call);
	else if (command == "quit")
		break;
	else if (command != null)
		Console.WriteLine("? commands: wait <seconds> | key <KeyCode> | click <button> | screen | quit");
}
