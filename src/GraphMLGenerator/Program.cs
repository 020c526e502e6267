/*
 * Runs a new MainForm in the Windows Forms message loop.
 */
using System;

namespace GraphMLGenerator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.Run(new MainForm());
        }
    }
}
