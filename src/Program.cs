using System;
using System.Windows.Forms;

namespace Caldelio
{
    static class Program
    {
        /// <summary>
        /// Shows the splash, which reads settings.txt or writes its defaults, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new StartForm());
            Application.Run(new Galsavel.FormMain());
        }
    }
}
