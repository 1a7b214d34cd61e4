// The start: registers the scenes and prefabs, loads the boot scene and plays it, reading the
// typed commands of the README from standard input until "quit" or the end of input.
using System;

UnityEngine.PlayerPrefs.Load();
Scenes.Register();
var commands = new Commands(Console.Out);
commands.Start();
for (string line; (line = Console.ReadLine()) != null && commands.Run(line);) { }
