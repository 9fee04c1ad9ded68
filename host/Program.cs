// Starts the game at LoadingStart and plays the commands typed on standard input, one a line
// (see Game.Run). The saved game is written after each command.
using System;
using System.Globalization;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var game = new Game(Console.Out);
game.Load("LoadingStart");
string line;
while ((line = Console.ReadLine()) != null)
{
    game.Run(line);
    PlayerPrefs.Save();
}
