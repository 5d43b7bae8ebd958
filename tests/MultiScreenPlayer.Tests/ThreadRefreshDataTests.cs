using System;
using System.IO;
using System.Threading;
using Xunit;

namespace MultiScreenPlayer.Tests
{
    public class ThreadRefreshDataTests
    {
        /// <summary>Again while the thread has the file open, which Mono's sharing rules refuse.</summary>
        private static void FnReessayer(Action action)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    action();
                    return;
                }
                catch (IOException) when (i < 100)
                {
                    Thread.Sleep(10);
                }
            }
        }

        [Fact]
        public void UnFichierValideEtChangeRemplaceDataDatDepuisLeServeurPuisLUSB()
        {
            string dossier;
            MainWindow mw = Outils.FnMainWindow(out dossier);
            string ancien = File.ReadAllText(mw.DataFile);
            string serveur = Path.Combine(dossier, "serveur.dat");
            // The USB drive folder as ThreadRefreshData builds it, below the working directory.
            string usb = "e:\\000_MSP\\" + mw.DataFile;
            Directory.CreateDirectory(Path.GetDirectoryName(usb));
            MainWindow.DEBUGFAST = true;
            ThreadRefreshData refresh = new ThreadRefreshData(mw, new Uri(serveur).AbsoluteUri, mw.DataFileBis, mw.DataFile, "MSP", "000");
            File.WriteAllText(serveur, "PREF;1;1;0;000000;FFFFFF;0;0;0;10;Arial;20\nEND_OF_FILE\n");
            refresh.FnStartThread();
            try
            {
                Assert.True(Outils.FnAttendre(() => mw.TarifRefreshNeeded));
                Assert.Equal(File.ReadAllText(serveur), File.ReadAllText(mw.DataFile));
                Assert.Equal(ancien, File.ReadAllText(mw.DataFile + ".bak"));

                // A file cut before END_OF_FILE is discarded.
                mw.TarifRefreshNeeded = false;
                string valide = File.ReadAllText(mw.DataFile);
                FnReessayer(() => File.WriteAllText(serveur, "PREF;2;1;0;000000;FFFFFF;0;0;0;10;Arial;20\n"));
                Thread.Sleep(500);
                Assert.False(mw.TarifRefreshNeeded);
                Assert.Equal(valide, File.ReadAllText(mw.DataFile));

                // With the server unreachable, the USB drive's file is taken.
                File.WriteAllText(usb, "PREF;3;1;0;000000;FFFFFF;0;0;0;10;Arial;20\nEND_OF_FILE\n");
                FnReessayer(() => File.Delete(serveur));
                Assert.True(Outils.FnAttendre(() => mw.TarifRefreshNeeded));
                Assert.Equal(File.ReadAllText(usb), File.ReadAllText(mw.DataFile));
            }
            finally
            {
                mw.StopAllThread = true;
                Assert.True(((Thread)Outils.FnChamp(refresh, "thread")).Join(5000));
                Directory.Delete("e:\\000_MSP\\", true);
            }
        }
    }
}
