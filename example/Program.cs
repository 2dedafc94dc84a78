/*
 * Runs commands line by line until quit, end of input or Application.Quit.
 */
using UnityEngine;

Game.Start();
for (string line; !Engine.quit && (line = System.Console.ReadLine()) != null && line.Trim() != "quit";)
    if (line.Trim() != "")
        Game.Do(line.Trim());
