// Stand-in for explorer.exe, the Windows shell that opens a folder window (the server opens the print
// queue with it). Started as "explorer.exe <folder>" from the programs' folder, it lists the folder's
// files and subfolders on its standard output instead of showing a window.
using System;
using System.IO;

class Explorer
{
    static int Main(string[] args)
    {
        if (args.Length == 0 || !Directory.Exists(args[0]))
        {
            return 1;
        }
        foreach (string s_Entry in Directory.GetFileSystemEntries(args[0], "*", SearchOption.AllDirectories))
        {
            Console.WriteLine(s_Entry);
        }
        return 0;
    }
}
