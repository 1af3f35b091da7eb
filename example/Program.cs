// Starts the game at scene 0 and reads one command a line from standard input; the end of the
// input closes the game as Application.Quit does.
using System;
using UnityEngine;

Game.Start();
string line;
while (Host.Running && (line = Console.ReadLine()) != null)
{
    Game.Do(line);
}
if (Host.Running)
{
    Application.Quit();
    Host.Frame();
}
