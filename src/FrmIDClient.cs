/*
 * A dialog that asks for the client code, normalises it, gives it to the parent MainWindow and
 * writes it to the parent's IDClientFile before closing. The OK button and the Enter key both go
 * through FnBTOK. The Load handler fills the help text, and the link and icon handlers open a web
 * page, a document or a mail message through the shell.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MultiScreenPlayer
{
    public partial class FrmIDClient : Form
    {
        /// <summary>
        /// Parent window that receives the code and supplies the path it is saved to. It is set
        /// once in the constructor.
        /// </summary>
        MainWindow frmParent;

        public FrmIDClient(MainWindow frmParent)
        {
            InitializeComponent();
            this.frmParent = frmParent;
        }

        private void BTOK_Click(object sender, EventArgs e)
        {
            FnBTOK();
        }

        private void FnBTOK()
        {
            // Spaces are removed first, so "de mo" becomes "demo" and then "000". An entry made
            // only of spaces becomes empty.
            TBIDClient.Text = TBIDClient.Text.Replace(" ", "");
            // The demo keyword, in any letter case, maps to code 000. For example, "DEMO" is
            // stored as "000".
            if (TBIDClient.Text.ToLower() == "demo")
            {
                TBIDClient.Text = "000";
            }

            // An empty code is ignored: nothing is saved and the dialog stays open. It has no
            // control box and its close button is hidden, so a code must be given to leave it.
            if (TBIDClient.Text.Length > 0)
            {
                // The parent gets the code before the save, so it keeps the code even if writing
                // the file fails.
                frmParent.IDClient = TBIDClient.Text;
                FnSaveIDClient();
                this.Close();
            }
        }

        private void TBIDClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return, so pressing Enter in the box acts like clicking OK.
            if (e.KeyChar == (char)13)
            {
                FnBTOK();
            }
        }

        private void FnSaveIDClient()
        {
            try
            {

                // Overwrites the file with the code and a newline in the system default code page.
                // A failure is only shown, and the form still closes afterwards.
                // Create a file to write to.
                StreamWriter sw = new StreamWriter(frmParent.IDClientFile, false, System.Text.Encoding.Default);
                sw.WriteLine(TBIDClient.Text);
                sw.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Erreur pendant l'enregistrement de " + frmParent.IDClientFile + "\r\n" + exc);
            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmIDClient_Load(object sender, EventArgs e)
        {
            // Lists keyboard shortcuts as help text only. This form itself reacts to no key but
            // Enter.
            LBLInfo.Text = "Informations:\r\nH: Aide\r\nX: Quitter\r\nR: Recharger\r\nC: Reinitialiser le Code Client";
            LBLInfo.Text += "\r\n\r\ninfo@brilatro.example";
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.brilatro.example/doc/BrilaTro-Tarifs-Lumineux-MultiScreen-Player.pdf");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.brilatro.example/");
        }

        private void LinkLBLMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This handler and PBMail_Click open the same mail message with a preset subject.
            System.Diagnostics.Process.Start("mailto:info@brilatro.example?subject=MultiScreenPlayer");
        }

        private void PBMail_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("mailto:info@brilatro.example?subject=MultiScreenPlayer");
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.brilatro.example/");
        }
    }
}
