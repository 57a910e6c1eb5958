// Stand-in for explorer.exe, the Windows shell that opens a folder window (the server opens the print
// queue with it). Started as "explorer.exe <folder>" from the programs' folder, it lists the folder's
// files and subfolders on its standard output instead of showing a window.
using System;
using System.IO;

class Explorer
{
    static int Main(string[] args)
    {
        // A folder that is missing, or goes while it is listed, is not shown, as the shell shows none.
        try
        {
            foreach (string s_Entry in Directory.GetFileSystemEntries(args[0], "*", SearchOption.AllDirectories))
            {
                Console.WriteLine(s_Entry);
            }
            return 0;
        }
        catch (Exception)
        {
            return 1;
        }
    }
}
