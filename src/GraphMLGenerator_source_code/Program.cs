using System;
using System.Windows.Forms;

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
