using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Windows Forms and MainWindow's statics are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultiScreenPlayer.Tests
{
    static class Outils
    {
        /// <summary>
        /// A MainWindow whose files are in a new folder, with the sample tariff file as data.dat and
        /// the sample pictures as its anim folder.
        /// </summary>
        internal static MainWindow FnMainWindow(out string dossier)
        {
            dossier = Path.Combine(Path.GetTempPath(), "msp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dossier);
            MainWindow mw = new MainWindow();
            mw.IDClientFile = Path.Combine(dossier, "IDClient.txt");
            mw.DataFile = Path.Combine(dossier, "data.dat");
            mw.DataFileBis = Path.Combine(dossier, "databis.dat");
            mw.AnimDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anim");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.dat"), mw.DataFile);
            return mw;
        }

        /// <summary>Every text shown in the control and its children.</summary>
        internal static List<string> FnTextes(Control control)
        {
            List<string> textes = new List<string>();
            foreach (Control c in control.Controls)
            {
                if (c.Text != "")
                    textes.Add(c.Text);
                textes.AddRange(FnTextes(c));
            }
            return textes;
        }

        /// <summary>The tariff lines of a strip, each its left and right text.</summary>
        internal static List<string> FnLignes(MainWindow mw, int screen)
        {
            return mw.PanelTarifs[screen].Controls.Cast<Control>().Select(l => string.Join("|", FnTextes(l))).ToList();
        }

        /// <summary>Calls a handler or method that the forms keep private.</summary>
        internal static void FnAppeler(object cible, string methode, params object[] arguments)
        {
            cible.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cible, arguments);
        }

        /// <summary>A private field of the object.</summary>
        internal static object FnChamp(object objet, string champ)
        {
            return objet.GetType().GetField(champ, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objet);
        }

        internal static string FnLog()
        {
            string log = Path.Combine(Environment.CurrentDirectory, "data\\" + DateTime.Now.ToString("yyyyMMdd") + "console.log");
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        internal static bool FnAttendre(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(50);
            return condition();
        }
    }
}
