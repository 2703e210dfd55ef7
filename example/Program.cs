// The start: plays the Unity host's part. It builds the scenes from the game's classes on the stand-in engine,
// loads "Start" and reads commands, one a line, from standard input (see README.md).
// The saved game (PlayerPrefs) lies in playerprefs.txt, or in the file named by the one optional argument.
using System;
using UnityEngine;

PlayerPrefs.Load(args.Length > 0 ? args[0] : "playerprefs.txt");
Scenes.Register();
Engine.Load("Start");
var commands = new Commands(Console.Out);
string line;
while ((line = Console.ReadLine()) != null)
    if (!commands.Run(line))
        return;
commands.Run("quit");
