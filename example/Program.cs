// The example's start: loads scene 0 (or the one named on the command line) and plays typed commands, one a line.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        Host.Start(args.Length > 0 ? args[0] : "0");
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null) Host.Run(line);
    }
}
