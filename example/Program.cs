// Starts the game in menu_start and carries out the commands typed on standard input, one a line,
// until the input ends or the game quits. Arguments: the screen's width and height (1280 720), and
// the frames a second (50).
using System;
using Example;
using UnityEngine;

int width = args.Length >= 2 ? int.Parse(args[0]) : 1280;
int height = args.Length >= 2 ? int.Parse(args[1]) : 720;
int frameRate = args.Length >= 3 ? int.Parse(args[2]) : 50;
Game game = new Game(width, height, Console.Out, frameRate);
game.Load("menu_start");
string line;
while (!Application.quitting && (line = Console.ReadLine()) != null)
{
    try
    {
        game.Command(line);
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
    {
        Console.WriteLine("could not read: " + line);
    }
}
