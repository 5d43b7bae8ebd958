/*
 * Drives MainWindow on the tariff file found in its DataFile: the strips and lines FnRecharger
 * builds, the two triggers of the refresh timer, the scenario's sequences with each strip's
 * animation timer, and the R and X keys. The timer and key handlers are called through
 * Outils.FnAppeler instead of waiting for real ticks, so each step of a test follows from the one
 * before.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MultiScreenPlayer.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void LeFichierDeTarifsSAfficheSurSesEcransEtUneLigneFausseEstIgnoree()
        {
            string dossier;
            MainWindow mw = Outils.FnMainWindow(out dossier);
            // A TARIF line with four fields: FnLoadLigne reads up to f[6], so the line throws, and
            // FnLoadData logs it and goes on with the next line.
            File.WriteAllText(mw.DataFile, File.ReadAllText(mw.DataFile).Replace("TITRE;2;", "TARIF;99;Brioche cassée;2,00 €\nTITRE;2;"));

            mw.FnRecharger();

            Assert.Equal(3, mw.PanelScreens.Length);
            // Each strip is ClientSize.Width / 3 wide, so strip 1 starts one strip width from the
            // left.
            Assert.Equal(mw.ClientSize.Width / 3, mw.PanelScreens[1].Left);
            // The long article cut to TextLgMax (22) with its price, the title lines, and a
            // second column since Pâtisseries has col 1.
            Assert.Equal(new[] { "Pains", "Baguette tradition|1,20 €", "Pain de campagne au le|3,80 €", "Pain complet|2,10 €", "Viennoiseries", "Croissant|1,10 €", "Pain au chocolat|1,25 €", "Pâtisseries", "Éclair au café|2,60 €", "Tarte aux fraises|3,90 €", "Paris-Brest|3,50 €" }, Outils.FnLignes(mw, 0));
            // Each line is as wide as the flow divided by 1 + the highest col of the strip's
            // titles.
            Assert.Equal(mw.PanelTarifs[0].ClientSize.Width / 2, mw.PanelTarifs[0].Controls[0].Width);
            // SetFlowBreak on Viennoiseries: Pâtisseries starts the next column.
            Assert.True(mw.PanelTarifs[0].Controls[7].Left > mw.PanelTarifs[0].Controls[6].Left);
            Assert.Equal(new[] { "Formule midi|8,90 €", "Sandwich + boisson", "Dessert du jour", "Boissons", "Café|1,50 €", "Jus d'orange pressé|3,00 €" }, Outils.FnLignes(mw, 1));
            Assert.Empty(mw.PanelTarifs[2].Controls);
            Assert.Equal(new[] { "Boulangerie du Marché", "Nos tarifs" }, Outils.FnTextes(mw.PanelHeaders[0]));
            Assert.Equal(new[] { "Prix TTC en euros" }, Outils.FnTextes(mw.PanelFooters[1]));
            // A footer that is not shown here, while the header shows, comes from the showFooter
            // of strip 2's myScreenPref.
            Assert.False(mw.PanelFooters[2].Visible);
            // The header is visible, so strip 2 has a myScreenPref, and its header picture was
            // found in AnimDirectory.
            Assert.NotNull(mw.PanelHeaders[2].BackgroundImage);
            Assert.Contains("Brioche cassée", Outils.FnLog());
        }

        [Fact]
        public void LeTimerChargeLePremierFichierPuisChaqueRafraichissement()
        {
            string dossier;
            MainWindow mw = Outils.FnMainWindow(out dossier);
            string tarifs = File.ReadAllText(mw.DataFile);
            File.Delete(mw.DataFile);
            Outils.FnAppeler(mw, "TimerRefresh_Tick", null, EventArgs.Empty);
            // No file and nothing loaded: the tick neither reloads nor builds any strip.
            Assert.Empty(mw.PanelScreens);

            // The first download, which raises no flag.
            File.WriteAllText(mw.DataFile, tarifs);
            // DataLoaded is still false and the file now exists, so this tick loads it with
            // TarifRefreshNeeded never set.
            Outils.FnAppeler(mw, "TimerRefresh_Tick", null, EventArgs.Empty);
            Assert.Contains("Café|1,50 €", Outils.FnLignes(mw, 1));

            File.WriteAllText(mw.DataFile, tarifs.Replace("Café;1,50", "Café;1,70"));
            // Once DataLoaded is true, a changed file is ignored until the flag is raised.
            Outils.FnAppeler(mw, "TimerRefresh_Tick", null, EventArgs.Empty);
            Assert.Contains("Café|1,50 €", Outils.FnLignes(mw, 1));
            mw.TarifRefreshNeeded = true;
            // The tick clears the flag before reloading, which is what lets the refresh thread
            // raise it again.
            Outils.FnAppeler(mw, "TimerRefresh_Tick", null, EventArgs.Empty);
            Assert.Contains("Café|1,70 €", Outils.FnLignes(mw, 1));
            Assert.False(mw.TarifRefreshNeeded);
        }

        [Fact]
        public void LeScenarioJoueSesSequencesEtRevientAuxTarifs()
        {
            string dossier;
            MainWindow mw = Outils.FnMainWindow(out dossier);
            // AutoPlayAnim is set in the file, so FnStartScenario plays the first sequence at
            // once.
            mw.FnRecharger();

            // Sequence 1: the animated picture of ANIM 1 over the body of strip 2.
            PictureBox soleil = Assert.IsType<PictureBox>(mw.AnimControls[2]);
            Assert.NotNull(soleil.Image);
            // The body fills what the bands leave and starts at its strip's left, so the animation
            // does too.
            Assert.Equal(mw.PanelScreens[2].Left, soleil.Left);
            Assert.True(mw.myScreens[2].ShowAnimation);
            Assert.Null(mw.AnimControls[0]);
            // The handler takes the strip from the sender's screenNR, so the strip's own timer is
            // passed.
            Outils.FnAppeler(mw, "myIDTimer_Tick", mw.myIDTimers[2], EventArgs.Empty);
            Assert.Null(mw.AnimControls[2]);
            Assert.False(mw.myScreens[2].ShowAnimation);

            // Sequence 2: the promo on strip 2, the header SOLDES on strip 0.
            Outils.FnAppeler(mw, "TimerSequence_Tick", mw.TimerSequence, EventArgs.Empty);
            Assert.Equal(new[] { "Offre du jour", "Croissant pur beurre", "0,90 €" }, Outils.FnTextes(mw.AnimControls[2]));
            Assert.Single(mw.AnimControls[2].Controls.OfType<myRoundedLabel>(), l => l.Text == "0,90 €");
            // The sequence names a header for strip 0, and it takes the place of the strip's own.
            Assert.Equal(new[] { "Offres de la semaine !" }, Outils.FnTextes(mw.PanelHeaders[0]));

            // Sequence 3, DuplicateImg: slot 0's picture on every strip, and the header back.
            Outils.FnAppeler(mw, "TimerSequence_Tick", mw.TimerSequence, EventArgs.Empty);
            // Only the three strips that exist get a picture; DuplicateImg gives each the picture
            // of slot 0 on its own strip.
            Assert.All(mw.AnimControls.Take(3), c => Assert.NotNull(((PictureBox)c).Image));
            Assert.Equal("Boulangerie du Marché", Outils.FnTextes(mw.PanelHeaders[0])[0]);

            // LoopScenario: sequence 1 again, with a picture that is not there this time.
            mw.AnimDirectory = dossier;
            // IndexSequence goes past the last sequence and LoopScenario brings it back to 0; the
            // missing picture is logged and the PictureBox stays empty.
            Outils.FnAppeler(mw, "TimerSequence_Tick", mw.TimerSequence, EventArgs.Empty);
            Assert.Equal(0, mw.IndexSequence);
            Assert.Null(((PictureBox)mw.AnimControls[2]).Image);
            Assert.Contains(Path.Combine(dossier, "soleil.gif"), Outils.FnLog());

            // Without it, the scenario stops after the last sequence.
            mw.myPref.LoopScenario = false;
            Outils.FnAppeler(mw, "TimerSequence_Tick", mw.TimerSequence, EventArgs.Empty);
            Assert.Equal(new[] { "Offres de la semaine !" }, Outils.FnTextes(mw.PanelHeaders[0]));
            Outils.FnAppeler(mw, "TimerSequence_Tick", mw.TimerSequence, EventArgs.Empty);
            Outils.FnAppeler(mw, "TimerSequence_Tick", mw.TimerSequence, EventArgs.Empty);
            // The third tick runs past the last sequence: FnNextSequence puts the strips' own
            // bands back and returns before starting TimerSequence again.
            Assert.False(mw.TimerSequence.Enabled);
            Assert.Equal("Boulangerie du Marché", Outils.FnTextes(mw.PanelHeaders[0])[0]);
        }

        [Fact]
        public void RRechargeEtXArreteLeThreadEtFerme()
        {
            string dossier;
            MainWindow mw = Outils.FnMainWindow(out dossier);
            // With the code file written first, Load reads "000" and opens no FrmIDClient; Show
            // raises Load, which loads the tariffs and starts the refresh thread.
            File.WriteAllText(mw.IDClientFile, "000");
            MainWindow.DEBUGFAST = true;
            mw.Show();
            Assert.Equal("000", mw.IDClient);
            Assert.Contains("Café|1,50 €", Outils.FnLignes(mw, 1));

            File.WriteAllText(mw.DataFile, File.ReadAllText(mw.DataFile).Replace("Café;1,50", "Café;1,70"));
            // R reads DataFile again at once, without waiting for the flag.
            Outils.FnAppeler(mw, "MainWindow_KeyDown", mw, new KeyEventArgs(Keys.R));
            Assert.Contains("Café|1,70 €", Outils.FnLignes(mw, 1));

            Outils.FnAppeler(mw, "MainWindow_KeyDown", mw, new KeyEventArgs(Keys.X));
            Assert.True(mw.StopAllThread);
            Assert.True(mw.IsDisposed);
            // The refresh thread must end within five seconds of StopAllThread being set.
            Assert.True(((Thread)Outils.FnChamp(Outils.FnChamp(mw, "myThreadRefreshData"), "thread")).Join(5000));
        }
    }
}
