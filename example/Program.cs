// Starts the game at scene 0 and relays each line typed on standard input to the host.
using System;
using UnityEngine;

Host.Start(0);
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    string reply = Host.Do(line);
    if (reply != null) Console.WriteLine(reply);
}
