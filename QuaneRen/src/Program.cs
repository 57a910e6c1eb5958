/*
 * Starts the Windows Forms message loop on a single-threaded apartment thread with the server
 * window, so the process lives until that window closes.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using DataBaseServerLibrary;
using ValidationControls;

namespace QuaneRen
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Building the form already starts the remoting server.
            Application.Run(new ZalvatiaDbServer());
        }        
    }
}
