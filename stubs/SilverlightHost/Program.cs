// Stand-in for the Silverlight browser plug-in: starts the game and reads the host's commands from standard input.
using System;

namespace SilverlightHost
{
    static class Program
    {
        static void Main()
        {
            var screen = new Screen(() => new RememberGame.App());
            Console.WriteLine("RememberGame started. Commands: show, click PATH, type PATH TEXT, hover PATH, wait SECONDS, quit");
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                try { Console.Write(screen.Do(line)); }
                catch (Exception e) { Console.WriteLine(e.Message); }
            }
        }
    }
}
