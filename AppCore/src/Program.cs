/*
 * Runs the Windows Forms message loop, with visual styles and GDI text rendering, on a FormMain
 * given the command-line arguments, returning when that form closes.
 */
using System;
using System.Windows.Forms;

namespace AppCore
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] _Args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(_Args));
        }
    }
}
