// The start: loads TitleScene, then reads one command a line (tap NAME, drag NAME DX, wait SECONDS,
// look NAME, quit) and prints a status line after each. Arguments WIDTH HEIGHT set the screen,
// and X Y W H after them its safe area.
using System;
using System.Globalization;
using UnityEngine;

if (args.Length >= 2)
{
    Screen.width = int.Parse(args[0]);
    Screen.height = int.Parse(args[1]);
}
if (args.Length == 6)
{
    Screen.safeArea = new Rect(int.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4]), int.Parse(args[5]));
}
Host.Start();
Console.WriteLine(Host.Status());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim() == "")
    {
        continue;
    }
    string[] words = line.Trim().Split(' ', 2);
    string name = words.Length == 2 ? words[1].Trim() : "";
    int last = name.LastIndexOf(' ');
    try
    {
        string said = words[0] switch
        {
            "tap" when name != "" => Host.Tap(name),
            "drag" when last > 0 && float.TryParse(name.Substring(last), NumberStyles.Float, CultureInfo.InvariantCulture, out float dx) => Host.Drag(name.Substring(0, last), dx),
            "wait" when double.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds) => Host.Wait(seconds),
            "look" when name != "" => Host.Look(name) is string seen ? seen + "\n" + Host.Status() : "no object " + name,
            _ => "unknown command: " + line + " (tap NAME, drag NAME DX, wait SECONDS, look NAME, quit)",
        };
        Console.WriteLine(said ?? Host.Status());
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.Message);
    }
}
