/*
 * Application entry point: it enables visual styles and runs MainWindow as the main form on a
 * single-threaded apartment thread until that form closes.
 */
using System;

namespace MultiScreenPlayer
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new MainWindow());
        }
    }
}
