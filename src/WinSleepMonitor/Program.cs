using System;
using System.Windows.Forms;
using App.Configuration;

namespace WinSleepMonitor
{
    /// <summary>
    /// Entry point: loads the saved clients and settings, then runs the main window.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            SessionLogger.Load();
            Application.Run(new MainForm());
        }
    }
}
