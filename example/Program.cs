using System;
using UnityEngine;

// Starts on the menu, then runs one command a line until the input ends or the game quits.
Example.Start();
string line;
while (!Host.Quitting && (line = Console.ReadLine()) != null)
{
    Example.Do(line);
}
