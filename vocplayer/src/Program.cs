/*
 * Runs a Windows Forms message loop on frmMain, passing the first command-line argument.
 */
using System;
using System.Windows.Forms;

namespace vocplayer
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // With no arguments, frmMain gets an empty string, not null.
            Application.Run(new frmMain(args.Length > 0 ? args[0] : ""));
        }
    }
}
