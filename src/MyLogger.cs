/*
 * Appends a line to a log file in the relative data folder, named from the current date as
 * yyyyMMdd followed by console.log. Each line is prefixed with a date and hour-minute stamp, and
 * any failure, such as a missing folder, is silently ignored.
 */
using System;
using System.Text;
using System.IO;

namespace MultiScreenPlayer
{
    static class MyLogger
    {
        internal static void FnLogConsole(string myConsole)
        {
            try
            {
                string ConsolePath = "data\\" + DateTime.Now.ToString("yyyyMMdd") + "console.log";

                // Create a file to write to.
                var sw = new System.IO.StreamWriter(ConsolePath, true, System.Text.Encoding.Default);
                sw.WriteLine(DateTime.Now.ToString("dd/MM/yyyy:HHmm:") + myConsole);
                sw.Close();
            }
            catch (Exception) { }
        }
    }
}
