// Stand-in for the three Windows programs that the launcher starts, which can't be had here.
// The start command lays this exe beside the launcher under each of their names:
//   AGTH/agth.exe (the text hooker): prints its command line and working folder, starts the game
//     named by its last argument, waits for it to exit, then exits.
//   c2tran/Cp2Tran.exe and jBeijingV6/JCTchs.exe (the helpers): stay running until they are ended.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

static class Tools
{
    static void Main(string[] args)
    {
        string name = Path.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0]);
        if (name != "agth")
        {
            Thread.Sleep(Timeout.Infinite);
            return;
        }
        Console.WriteLine("agth " + string.Join(" ", args));
        Console.WriteLine("in " + Environment.CurrentDirectory);
        Process.Start(args[args.Length - 1]).WaitForExit();
    }
}
