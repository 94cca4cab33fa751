/*
 * Loads the watch list first, then runs the temperature form as the main window.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            WatchList.OpenWatchListFile();
            Application.Run(new frmTemp());
        }
    }
}
