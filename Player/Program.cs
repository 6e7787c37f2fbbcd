// The start: runs the game from its first scene and reads commands from standard input, one a line.
using System;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = "save";
            for (int i = 0; i + 1 < args.Length; i++) if (args[i] == "--data") data = args[i + 1];
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            Game.Boot(data);
            string line;
            while (!UnityEngine.Engine.QuitRequested && (line = Console.ReadLine()) != null)
            {
                Console.Out.WriteLine("> " + line);
                Game.Execute(line, Console.Out);
            }
            Game.Quit();
            return 0;
        }
    }
}
