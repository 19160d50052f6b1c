// The console player: starts the game at TitleScene and reads typed commands from standard input.
using System;

namespace ConsolePlayer
{
    public static class Program
    {
        public static void Main()
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            var player = new Player();
            player.Run(Console.In);
        }
    }
}
