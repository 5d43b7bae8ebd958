/*
 * Checks that FrmIDClient, opened over a MainWindow, takes the code typed in TBIDClient on OK or
 * Enter, stores it without spaces in IDClient and IDClientFile and closes, while a blank code
 * leaves the form open and writes nothing.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MultiScreenPlayer.Tests
{
    public class FrmIDClientTests
    {
        private static FrmIDClient FnOuvrir(MainWindow mw, string code)
        {
            FrmIDClient form = new FrmIDClient(mw);
            // The form is shown so that its Visible state can tell afterwards whether OK closed
            // it.
            form.Show();
            form.Controls["TBIDClient"].Text = code;
            return form;
        }

        [Fact]
        public void OKouEntreeDonneLeCodeSansEspacesEtLEcritMaisPasUnCodeVide()
        {
            string dossier;
            MainWindow mw = Outils.FnMainWindow(out dossier);

            // Two spaces only: the form must stay open with no code kept and no file.
            FrmIDClient form = FnOuvrir(mw, "  ");
            ((Button)form.Controls["BTOK"]).PerformClick();
            Assert.True(form.Visible);
            Assert.Equal("", mw.IDClient);
            Assert.False(File.Exists(mw.IDClientFile));
            form.Dispose();

            form = FnOuvrir(mw, " 12 3 ");
            ((Button)form.Controls["BTOK"]).PerformClick();
            Assert.Equal("123", mw.IDClient);
            Assert.Equal("123", File.ReadAllText(mw.IDClientFile).Trim());
            Assert.True(form.IsDisposed);

            form = FnOuvrir(mw, "De Mo");
            // Enter reaches the form as the character 13 of a key press in the text box, with no
            // click on OK.
            Outils.FnAppeler(form, "TBIDClient_KeyPress", form, new KeyPressEventArgs((char)13));
            Assert.Equal("000", mw.IDClient);
            Assert.Equal("000", File.ReadAllText(mw.IDClientFile).Trim());
            Assert.True(form.IsDisposed);
        }
    }
}
