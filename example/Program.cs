/*
 * Starts the scenes, then runs each input line as a command until input ends or the game quits,
 * reporting lines it can't read.
 */
using System;
using System.Globalization;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.Start();
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    try { Game.Run(line); }
    catch (Exception e) when (e is FormatException or IndexOutOfRangeException or ArgumentException)
    {
        Console.WriteLine("can't read: " + line);
    }
}
