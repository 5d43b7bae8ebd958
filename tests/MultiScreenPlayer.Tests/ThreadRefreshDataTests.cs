/*
 * Tests that a background tariff refresh thread replaces data.dat from a server URL or, failing
 * that, from a USB drive folder, and only with a complete file. Each test builds a MainWindow in a
 * temp folder, starts a ThreadRefreshData, then changes the source files and polls the window's
 * TarifRefreshNeeded flag until the thread has acted. A fake URL prefix records the thread's stack
 * depth at each pass, so repeated failures can be shown to leave the stack flat. Each test then
 * stops the thread through StopAllThread, waits for it to end and deletes the USB folder.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;

namespace MultiScreenPlayer.Tests
{
    public class ThreadRefreshDataTests
    {
        /// <summary>A tariff server that can't be reached: notes the refresh thread's stack depth at each pass.</summary>
        private class ServeurInjoignable : IWebRequestCreate
        {
            /// <summary>
            /// Static and never cleared, so the second test compares counts against a snapshot
            /// rather than against zero.
            /// </summary>
            internal static ConcurrentQueue<int> Profondeurs = new ConcurrentQueue<int>();

            public WebRequest Create(Uri uri)
            {
                // This depth stays the same from pass to pass when the thread loops; a retry that
                // called itself would add frames each time.
                Profondeurs.Enqueue(new StackTrace().FrameCount);
                throw new WebException("injoignable");
            }
        }

        /// <summary>Again while the thread has the file open, which Mono's sharing rules refuse.</summary>
        private static void FnReessayer(Action action)
        {
            // IOException is caught only while i < 100, so after about a second of 10 ms waits the
            // next failure escapes and fails the test.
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
            // Written before the thread starts, so its first pass finds a complete file ending in
            // END_OF_FILE.
            File.WriteAllText(serveur, "PREF;1;1;0;000000;FFFFFF;0;0;0;10;Arial;20\nEND_OF_FILE\n");
            refresh.FnStartThread();
            try
            {
                Assert.True(Outils.FnAttendre(() => mw.TarifRefreshNeeded));
                Assert.Equal(File.ReadAllText(serveur), File.ReadAllText(mw.DataFile));
                // The replaced data.dat is kept beside it as data.dat.bak.
                Assert.Equal(ancien, File.ReadAllText(mw.DataFile + ".bak"));

                // A file cut before END_OF_FILE is discarded.
                mw.TarifRefreshNeeded = false;
                string valide = File.ReadAllText(mw.DataFile);
                FnReessayer(() => File.WriteAllText(serveur, "PREF;2;1;0;000000;FFFFFF;0;0;0;10;Arial;20\n"));
                // A rejected file sets no flag to poll for, so a fixed wait is used; the asserts
                // only show nothing changed within it.
                Thread.Sleep(500);
                Assert.False(mw.TarifRefreshNeeded);
                Assert.Equal(valide, File.ReadAllText(mw.DataFile));

                // With the server unreachable, the USB drive's file is taken.
                File.WriteAllText(usb, "PREF;3;1;0;000000;FFFFFF;0;0;0;10;Arial;20\nEND_OF_FILE\n");
                // With the server file gone the server read fails, which sends the thread to the
                // USB copy written just above.
                FnReessayer(() => File.Delete(serveur));
                Assert.True(Outils.FnAttendre(() => mw.TarifRefreshNeeded));
                Assert.Equal(File.ReadAllText(usb), File.ReadAllText(mw.DataFile));
            }
            finally
            {
                mw.StopAllThread = true;
                // Reads the private field "thread"; a false result means the thread did not end
                // within 5 seconds of StopAllThread.
                Assert.True(((Thread)Outils.FnChamp(refresh, "thread")).Join(5000));
                Directory.Delete("e:\\000_MSP\\", true);
            }
        }

        [Fact]
        public void SansServeurLUSBDonneLePremierDataDatEtUnePasseRateeNEmpileRien()
        {
            string dossier;
            MainWindow mw = Outils.FnMainWindow(out dossier);
            // Without data.dat the USB drive's file has to supply the first one.
            File.Delete(mw.DataFile);
            string usb = "e:\\000_MSP\\" + mw.DataFile;
            Directory.CreateDirectory(Path.GetDirectoryName(usb));
            // Every request to an "injoignable:" URL now goes to ServeurInjoignable, which records
            // the depth and throws WebException.
            WebRequest.RegisterPrefix("injoignable:", new ServeurInjoignable());
            MainWindow.DEBUGFAST = true;
            ThreadRefreshData refresh = new ThreadRefreshData(mw, "injoignable://serveur/000/data.dat", mw.DataFileBis, mw.DataFile, "MSP", "000");
            refresh.FnStartThread();
            try
            {
                // Neither server nor USB drive: each pass fails and the next starts as deep as the first.
                Assert.True(Outils.FnAttendre(() => ServeurInjoignable.Profondeurs.Count > 5));

                // First run: the USB drive's file becomes data.dat.
                FnReessayer(() => File.WriteAllText(usb, "PREF;3;1;0;000000;FFFFFF;0;0;0;10;Arial;20\nEND_OF_FILE\n"));
                Assert.True(Outils.FnAttendre(() => mw.TarifRefreshNeeded));
                Assert.Equal(File.ReadAllText(usb), File.ReadAllText(mw.DataFile));

                // A new file that can't replace data.dat while data.dat.bak is held open: each pass fails.
                mw.TarifRefreshNeeded = false;
                // FileShare.None keeps data.dat.bak open exclusively, so the thread cannot write
                // the backup and each replacement attempt fails.
                using (new FileStream(mw.DataFile + ".bak", FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    FnReessayer(() => File.WriteAllText(usb, "PREF;4;1;0;000000;FFFFFF;0;0;0;10;Arial;20\nEND_OF_FILE\n"));
                    int passes = ServeurInjoignable.Profondeurs.Count;
                    Assert.True(Outils.FnAttendre(() => ServeurInjoignable.Profondeurs.Count > passes + 5));
                    Assert.False(mw.TarifRefreshNeeded);
                }
                // One distinct depth across all passes, including the failed replacements, means
                // no pass left frames behind.
                Assert.Single(ServeurInjoignable.Profondeurs.Distinct());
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
