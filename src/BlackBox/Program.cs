/*
 * Runs the main window, passing the first argument as the file to play, else an empty string.
 */
using System;
using System.Windows.Forms;

namespace BlackBox
{
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new MainForm(args.Length > 0 ? args[0] : ""));
        }
    }
}
