using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MultiScreenPlayer
{
    /// <summary>
    /// The main window: borderless over the whole virtual screen, cut into NbrTotalScreen equal
    /// vertical strips (screen 0 at the left) that show the tariffs of DataFile with their header
    /// and footer bands, and the scenario's animations and promotions over them.
    /// </summary>
    public partial class MainWindow : Form
    {
        internal static bool DEBUG = false;
        internal static bool DEBUGFAST = false;
        internal static bool DEBUGshowErrorToClient = false;
        internal static int MaxScreens = 10;
        internal static int MaxTarifs = 99;

        internal string IDClient = string.Empty;
        internal string IDClientFile = Path.Combine(Application.StartupPath, "IDClient.txt");
        internal string DataFile = Path.Combine(Application.StartupPath, "data.dat");
        internal string DataFileBis = Path.Combine(Application.StartupPath, "databis.dat");
        internal string AnimDirectory = Path.Combine(Application.StartupPath, "anim");
        // Both are also read and written by ThreadRefreshData from its own thread.
        internal volatile bool StopAllThread = false;
        internal volatile bool TarifRefreshNeeded = false;

        private ThreadRefreshData myThreadRefreshData;
        private bool DataLoaded = false;

        // The tariff file, as FnLoadData reads it.
        internal myPref myPref;
        internal List<myTitre> myTitres = new List<myTitre>();
        internal List<myHeader> myHeaders = new List<myHeader>();
        internal List<myPromo> myPromos = new List<myPromo>();
        internal List<TypeAnim> TypeAnims = new List<TypeAnim>();
        internal List<myScenario> myScenarios = new List<myScenario>();

        // One entry a strip: the strip, its bands and the body that holds its tariff lines.
        internal Panel[] PanelScreens = new Panel[0];
        internal Panel[] PanelHeaders = new Panel[0];
        internal Panel[] PanelFooters = new Panel[0];
        internal FlowLayoutPanel[] PanelTarifs = new FlowLayoutPanel[0];
        // What covers each strip's body while an animation plays, and the timer that ends it.
        internal Control[] AnimControls = new Control[MaxScreens];
        internal myScreen[] myScreens = new myScreen[MaxScreens];
        internal myIDTimer[] myIDTimers = new myIDTimer[MaxScreens];

        // The sequences of the scenario being played, by Ordre, and the one shown.
        private mySequence[] SequencesEnCours = new mySequence[0];
        internal int IndexSequence = -1;

        public MainWindow()
        {
            InitializeComponent();
            this.Bounds = SystemInformation.VirtualScreen;
            for (int i = 0; i < MaxScreens; i++)
            {
                myIDTimers[i] = new myIDTimer(i);
                myIDTimers[i].Tick += new EventHandler(myIDTimer_Tick);
                components.Add(myIDTimers[i]);
            }
        }

        internal void FnLogError(string erreur)
        {
            MyLogger.FnLogConsole("ERREUR: " + erreur);
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            FnReadIDClient();
            if (IDClient == "")
                new FrmIDClient(this).ShowDialog();

            FnRecharger();
            myThreadRefreshData = new ThreadRefreshData(this, Properties.Settings.Default.URLData + IDClient + "/data.dat", DataFileBis, DataFile, "MSP", IDClient);
            myThreadRefreshData.FnStartThread();
            TimerRefresh.Start();
        }

        private void FnReadIDClient()
        {
            try
            {
                if (File.Exists(IDClientFile))
                    IDClient = File.ReadAllText(IDClientFile, Encoding.Default).Trim();
            }
            catch (Exception e)
            {
                FnLogError("FnReadIDClient:" + e);
            }
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopAllThread = true;
            // Under Mono a closed window stays on screen until the process ends, and the process
            // waits for the refresh thread's next pass.
            Hide();
        }

        private void TimerRefresh_Tick(object sender, EventArgs e)
        {
            // The first download goes straight to DataFile without raising TarifRefreshNeeded, so
            // a file that appears while nothing is loaded yet is read too.
            if (TarifRefreshNeeded || (!DataLoaded && File.Exists(DataFile)))
            {
                TarifRefreshNeeded = false;
                FnRecharger();
            }
        }

        /// <summary>
        /// Reads DataFile again, shows it and starts the scenario from its first sequence.
        /// </summary>
        internal void FnRecharger()
        {
            FnLoadData();
            FnShowTarifs();
            FnStartScenario();
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.H:
                    MessageBox.Show("H: Aide\r\nX: Quitter\r\nR: Recharger\r\nC: Reinitialiser le Code Client", "MultiScreenPlayer");
                    break;
                case Keys.X:
                    StopAllThread = true;
                    this.Close();
                    break;
                case Keys.R:
                    FnRecharger();
                    break;
                case Keys.C:
                    // The restarted program finds no code and asks for it again.
                    StopAllThread = true;
                    try
                    {
                        File.Delete(IDClientFile);
                    }
                    catch (Exception exc)
                    {
                        FnLogError("MainWindow_KeyDown:" + exc);
                    }
                    Application.Restart();
                    break;
            }
        }

        /*************** Loading of the tariff file ************************/
        /// <summary>
        /// One record a line, its fields split on ';' and the first field its kind. A line that
        /// fails to parse is logged and skipped; unknown kinds are skipped.
        /// </summary>
        internal void FnLoadData()
        {
            myPref = null;
            myTitres.Clear();
            myHeaders.Clear();
            myPromos.Clear();
            TypeAnims.Clear();
            myScenarios.Clear();
            if (!File.Exists(DataFile))
                return;

            string[] lignes;
            try
            {
                lignes = File.ReadAllLines(DataFile, Encoding.Default);
            }
            catch (Exception e)
            {
                FnLogError("FnLoadData:" + e);
                return;
            }
            DataLoaded = true;

            foreach (string ligne in lignes)
            {
                try
                {
                    FnLoadLigne(ligne.Split(';'));
                }
                catch (Exception e)
                {
                    FnLogError("FnLoadData: ligne ignoree: " + ligne + " : " + e.Message);
                }
            }
        }

        private void FnLoadLigne(string[] f)
        {
            switch (f[0].Trim())
            {
                case "PREF":
                    myPref = new myPref(FnInt(f[1]), FnInt(f[2]), FnInt(f[3]), f[4], f[5], FnBool(f[6]), f[7], FnBool(f[8]), FnInt(f[9]), f[10], FnInt(f[11]));
                    break;
                case "SCREEN":
                    myScreenPref screenPref = new myScreenPref(FnInt(f[1]), f[2], f[3], f[4], f[5], FnBool(f[6]), FnBool(f[7]), FnInt(f[8]));
                    myPref.myScreenPref[myPref.nbrMyScreenPref++] = screenPref;
                    break;
                case "TITRE":
                    myTitres.Add(new myTitre(f[1], f[2], FnInt(f[3]), f[4], FnInt(f[5]), f[6], FnBool(f[7]), FnInt(f[8]), FnBool(f[9])));
                    break;
                case "TARIF":
                    myTarif tarif = new myTarif(f[1], f[2], f[3], f[4], f[5], f[6]);
                    myTitre titre = myTitres.First(t => t.ID == tarif.IDTitre);
                    titre.myTarifs[titre.NbrmyTarifs++] = tarif;
                    break;
                case "HEADER":
                    myHeaders.Add(new myHeader(f[1], f[2]));
                    break;
                case "LABEL":
                    myHeaders.First(h => h.AnimID == f[1]).FnAddLabel(f[2], f[3], f[4], FnInt(f[5]), f[6], FnBool(f[7]), FnBool(f[8]), f[9]);
                    break;
                case "PROMO":
                    myPromos.Add(new myPromo(f[1], f[2], f[3], f[4], f[5], FnInt(f[6]), f[7], f[8], f[9], f[10], f[11]));
                    break;
                case "ANIM":
                    TypeAnims.Add(new TypeAnim(f[1], f[2]));
                    break;
                case "SCENARIO":
                    myScenarios.Add(new myScenario(f[1]));
                    break;
                case "SEQUENCE":
                    myScenario scenario = myScenarios.First(s => s.ID == f[1]);
                    mySequence sequence = new mySequence(FnInt(f[2]), FnInt(f[3]));
                    sequence.BigAnim = FnBool(f[4]);
                    sequence.DuplicateImg = FnBool(f[5]);
                    scenario.mySequences[scenario.NbrmySequences++] = sequence;
                    break;
                case "PLAY":
                    myScenario scenarioPlay = myScenarios.First(s => s.ID == f[1]);
                    mySequence seq = scenarioPlay.mySequences.Take(scenarioPlay.NbrmySequences).First(s => s.Ordre == FnInt(f[2]));
                    int slot = FnInt(f[3]);
                    bool promo = FnBool(f[7]);
                    int dureeSecMS = FnInt(f[8]);
                    int nbrScreens = FnInt(f[9]);
                    seq.AnimID[slot] = f[4];
                    seq.HeaderID[slot] = f[5];
                    seq.FooterID[slot] = f[6];
                    seq.Promo[slot] = promo;
                    seq.DureeSecMS[slot] = dureeSecMS;
                    seq.NbrScreens[slot] = nbrScreens;
                    break;
            }
        }

        private static int FnInt(string valeur)
        {
            return int.Parse(valeur.Trim());
        }

        private static bool FnBool(string valeur)
        {
            return valeur.Trim() == "1";
        }

        /// <summary>
        /// The first colour given that is not empty, RRGGBB with or without a leading '#'.
        /// </summary>
        private static Color FnColor(params string[] couleurs)
        {
            string couleur = couleurs.First(c => !string.IsNullOrEmpty(c) && c.Trim() != "");
            return ColorTranslator.FromHtml("#" + couleur.Trim().TrimStart('#'));
        }

        private myScreenPref FnScreenPref(int screen)
        {
            return myPref.myScreenPref.Take(myPref.nbrMyScreenPref).FirstOrDefault(s => s.ScreenID == screen);
        }

        /*************** Showing of the tariffs ************************/
        /// <summary>
        /// Rebuilds every strip: colours, header and footer bands, and the tariff lines of the
        /// strips NbrFirstScreen to NbrFirstScreen + NbrScreenUse - 1.
        /// </summary>
        internal void FnShowTarifs()
        {
            FnStopAnims();
            while (Controls.Count > 0)
                Controls[0].Dispose();
            PanelScreens = new Panel[0];
            if (myPref == null)
                return;

            try
            {
                int nbr = Math.Max(1, Math.Min(myPref.NbrTotalScreen, MaxScreens));
                int largeur = ClientSize.Width / nbr;
                PanelScreens = new Panel[nbr];
                PanelHeaders = new Panel[nbr];
                PanelFooters = new Panel[nbr];
                PanelTarifs = new FlowLayoutPanel[nbr];
                for (int i = 0; i < nbr; i++)
                {
                    myScreenPref screenPref = FnScreenPref(i);
                    PanelScreens[i] = new Panel();
                    PanelScreens[i].Bounds = new Rectangle(i * largeur, 0, largeur, ClientSize.Height);
                    PanelScreens[i].BackColor = FnColor(screenPref == null ? "" : screenPref.BGCOLOR, myPref.BGColor);
                    PanelTarifs[i] = new FlowLayoutPanel();
                    PanelTarifs[i].Dock = DockStyle.Fill;
                    PanelTarifs[i].FlowDirection = FlowDirection.TopDown;
                    PanelTarifs[i].WrapContents = true;
                    PanelHeaders[i] = new Panel();
                    PanelHeaders[i].Dock = DockStyle.Top;
                    PanelHeaders[i].Height = ClientSize.Height / 10;
                    PanelFooters[i] = new Panel();
                    PanelFooters[i].Dock = DockStyle.Bottom;
                    PanelFooters[i].Height = ClientSize.Height / 10;
                    // The body is added first so that it is docked last, into what the bands leave.
                    PanelScreens[i].Controls.Add(PanelTarifs[i]);
                    PanelScreens[i].Controls.Add(PanelHeaders[i]);
                    PanelScreens[i].Controls.Add(PanelFooters[i]);
                    Controls.Add(PanelScreens[i]);
                }
                FnShowBands(null);

                for (int i = myPref.NbrFirstScreen; i < myPref.NbrFirstScreen + myPref.NbrScreenUse && i < nbr; i++)
                {
                    PanelScreens[i].PerformLayout();
                    FnShowTarifsScreen(i);
                }
            }
            catch (Exception e)
            {
                FnLogError("FnShowTarifs:" + e);
            }
        }

        /// <summary>
        /// The titles of the strip by Ordre, each its title line and one line per tariff, in a
        /// top-down flow that wraps into as many columns as 1 + the highest col.
        /// </summary>
        private void FnShowTarifsScreen(int screen)
        {
            FlowLayoutPanel flow = PanelTarifs[screen];
            List<myTitre> titres = myTitres.Where(t => t.screen == screen).OrderBy(t => t.Ordre).ToList();
            if (titres.Count == 0)
                return;

            myScreenPref screenPref = FnScreenPref(screen);
            string couleurEcran = screenPref == null ? "" : screenPref.FONTCOLOR;
            Size taille = new Size(flow.ClientSize.Width / (1 + titres.Max(t => t.col)), flow.ClientSize.Height / Math.Max(1, myPref.NbrMaxLinesPerScreen));
            // The height of the line, or less when TextLgMax characters and a price would not fit.
            float taillePolice = Math.Max(1f, Math.Min(taille.Height * 0.6f, taille.Width * 1.6f / (myPref.TextLgMax + 8)));
            Font police = new Font(myPref.FontName, taillePolice, GraphicsUnit.Pixel);
            foreach (myTitre titre in titres)
            {
                if (titre.ShowTitre)
                    FnAddLigne(flow, taille, new Font(police, FontStyle.Bold), titre.Titre, titre.Prix, FnColor(titre.Couleur, couleurEcran, myPref.FontColor));

                for (int t = 0; t < titre.NbrmyTarifs; t++)
                {
                    myTarif tarif = titre.myTarifs[t];
                    string article = tarif.Article.Length > myPref.TextLgMax ? tarif.Article.Substring(0, myPref.TextLgMax) : tarif.Article;
                    FnAddLigne(flow, taille, police, article, tarif.Price, FnColor(tarif.Couleur, titre.Couleur, couleurEcran, myPref.FontColor));
                }

                if (titre.SetFlowBreak && flow.Controls.Count > 0)
                    flow.SetFlowBreak(flow.Controls[flow.Controls.Count - 1], true);
            }
        }

        private void FnAddLigne(FlowLayoutPanel flow, Size taille, Font police, string texte, string prix, Color couleur)
        {
            Panel ligne = new Panel();
            ligne.Size = taille;
            ligne.Margin = Padding.Empty;
            ligne.Font = police;
            ligne.ForeColor = couleur;
            Label article = new Label();
            article.Dock = DockStyle.Fill;
            article.TextAlign = ContentAlignment.MiddleLeft;
            article.Text = texte;
            Label price = new Label();
            price.Dock = DockStyle.Right;
            price.Width = taille.Width / 4;
            price.TextAlign = ContentAlignment.MiddleRight;
            price.Text = prix;
            ligne.Controls.Add(article);
            ligne.Controls.Add(price);
            flow.Controls.Add(ligne);
        }

        /// <summary>
        /// Each strip's header and footer from its myScreenPref, or those of the sequence where it
        /// names one other than "0". A strip with no myScreenPref has no bands.
        /// </summary>
        private void FnShowBands(mySequence sequence)
        {
            for (int i = 0; i < PanelScreens.Length; i++)
            {
                myScreenPref screenPref = FnScreenPref(i);
                bool avecPref = screenPref != null;
                string header = sequence != null && sequence.HeaderID[i] != "0" ? sequence.HeaderID[i] : avecPref ? screenPref.HeaderAnimID : "0";
                string footer = sequence != null && sequence.FooterID[i] != "0" ? sequence.FooterID[i] : avecPref ? screenPref.FooterAnimID : "0";
                FnShowBand(PanelHeaders[i], header, avecPref && screenPref.showHeader);
                FnShowBand(PanelFooters[i], footer, avecPref && screenPref.showFooter);
            }
        }

        /// <summary>
        /// The myHeader of that AnimID: its picture AnimID.ext behind it when the file is there,
        /// and its labels side by side, each on its gradient when there is no picture.
        /// </summary>
        private void FnShowBand(Panel band, string AnimID, bool visible)
        {
            while (band.Controls.Count > 0)
                band.Controls[0].Dispose();
            band.BackgroundImage = null;
            band.Visible = visible;
            myHeader header = myHeaders.FirstOrDefault(h => h.AnimID == AnimID);
            if (!visible || header == null)
                return;

            string image = Path.Combine(AnimDirectory, header.AnimID + "." + header.ext);
            if (File.Exists(image))
            {
                band.BackgroundImage = Image.FromFile(image);
                band.BackgroundImageLayout = ImageLayout.Stretch;
            }
            int largeur = band.Width / Math.Max(1, header.NbrCol);
            for (int c = 0; c < header.NbrCol; c++)
            {
                Label label = new Label();
                label.Bounds = new Rectangle(c * largeur, 0, largeur, band.Height);
                label.Text = header.Texte[c];
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.ForeColor = FnColor(header.FontColor[c]);
                label.Font = new Font(string.IsNullOrEmpty(header.FontName[c]) ? myPref.FontName : header.FontName[c], header.FontSize[c], (header.Bold[c] ? FontStyle.Bold : FontStyle.Regular) | (header.Italic[c] ? FontStyle.Italic : FontStyle.Regular));
                if (band.BackgroundImage == null)
                {
                    label.BackgroundImage = FnDegrade(label.Size, FnColor(header.BGColor[c]), FnColor(header.BGColorDegrade[c]));
                    label.BackgroundImageLayout = ImageLayout.Stretch;
                }
                else
                    label.BackColor = Color.Transparent;
                band.Controls.Add(label);
            }
        }

        /// <summary>
        /// A horizontal gradient from debut at the left to fin at the right.
        /// </summary>
        private static Bitmap FnDegrade(Size taille, Color debut, Color fin)
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, taille.Width), Math.Max(1, taille.Height));
            using (Graphics g = Graphics.FromImage(bitmap))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(Point.Empty, bitmap.Size), debut, fin, LinearGradientMode.Horizontal))
                g.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
            return bitmap;
        }

        /*************** The scenario ************************/
        /// <summary>
        /// Plays the sequences of DefaultIDScenario by Ordre when AutoPlayAnim is set.
        /// </summary>
        internal void FnStartScenario()
        {
            TimerSequence.Stop();
            IndexSequence = -1;
            SequencesEnCours = new mySequence[0];
            if (myPref == null || !myPref.AutoPlayAnim)
                return;

            myScenario scenario = myScenarios.FirstOrDefault(s => s.ID == myPref.DefaultIDScenario);
            if (scenario == null)
                return;
            SequencesEnCours = scenario.mySequences.Take(scenario.NbrmySequences).OrderBy(s => s.Ordre).ToArray();
            FnNextSequence();
        }

        private void TimerSequence_Tick(object sender, EventArgs e)
        {
            FnNextSequence();
        }

        /// <summary>
        /// Plays the next sequence for its DureeSec. After the last, the first comes again when
        /// LoopScenario is set; otherwise the strips get their own bands back and it stops there.
        /// </summary>
        private void FnNextSequence()
        {
            TimerSequence.Stop();
            IndexSequence++;
            if (IndexSequence >= SequencesEnCours.Length)
            {
                if (!myPref.LoopScenario || SequencesEnCours.Length == 0)
                {
                    FnShowBands(null);
                    return;
                }
                IndexSequence = 0;
            }

            mySequence sequence = SequencesEnCours[IndexSequence];
            try
            {
                FnShowBands(sequence);
                for (int i = 0; i < PanelScreens.Length; i++)
                {
                    // BigAnim: slot 0 over every strip; DuplicateImg: slot 0 on each strip.
                    int slot = sequence.BigAnim || sequence.DuplicateImg ? 0 : i;
                    if (sequence.AnimID[slot] == "0" || (sequence.BigAnim && i > 0))
                        continue;
                    FnShowAnim(sequence, slot, i, sequence.BigAnim ? PanelScreens.Length : sequence.DuplicateImg ? 1 : sequence.NbrScreens[slot]);
                }
            }
            catch (Exception e)
            {
                FnLogError("FnNextSequence:" + e);
            }
            TimerSequence.Interval = Math.Max(1, sequence.DureeSec * 1000);
            TimerSequence.Start();
        }

        /// <summary>
        /// Covers the body of the strip, and of the nbrScreens - 1 strips to its right, with the
        /// slot's promo or picture for its DureeSecMS seconds.
        /// </summary>
        private void FnShowAnim(mySequence sequence, int slot, int screen, int nbrScreens)
        {
            FnHideAnim(screen);
            Control body = PanelTarifs[screen];
            Rectangle zone = new Rectangle(PanelScreens[screen].Left + body.Left, PanelScreens[screen].Top + body.Top, body.Width * Math.Max(1, nbrScreens), body.Height);
            zone.Intersect(ClientRectangle);
            string ID = sequence.AnimID[slot];
            Control anim;
            if (sequence.Promo[slot])
                anim = FnCreatePromo(ID, zone);
            else
            {
                TypeAnim typeAnim = TypeAnims.FirstOrDefault(t => t.ID == ID);
                anim = FnPicture(Path.Combine(AnimDirectory, typeAnim == null ? ID : typeAnim.Nom));
                anim.Bounds = zone;
                anim.BackColor = PanelScreens[screen].BackColor;
            }
            Controls.Add(anim);
            anim.BringToFront();
            AnimControls[screen] = anim;
            myScreens[screen] = new myScreen(ID, screen, true);
            myIDTimers[screen].Interval = Math.Max(1, sequence.DureeSecMS[slot] * 1000);
            myIDTimers[screen].Start();
        }

        /// <summary>
        /// The promo on its gradient: Label on top, the picture IDArticle.Ext, Article, and Price in
        /// a rounded label.
        /// </summary>
        private Control FnCreatePromo(string ID, Rectangle zone)
        {
            Panel panel = new Panel();
            panel.Bounds = zone;
            myPromo promo = myPromos.FirstOrDefault(p => p.ID == ID);
            if (promo == null)
            {
                FnLogError("FnCreatePromo: promo introuvable: " + ID);
                return panel;
            }

            panel.BackgroundImage = FnDegrade(zone.Size, FnColor(promo.BGColor), FnColor(promo.BGColorDegrade));
            panel.ForeColor = FnColor(promo.FontColor);
            panel.Font = new Font(promo.FontName, promo.FontSize, (promo.Bold ? FontStyle.Bold : FontStyle.Regular) | (promo.Italic ? FontStyle.Italic : FontStyle.Regular));
            int h = zone.Height / 10;
            Control[] controls = { new Label(), FnPicture(Path.Combine(AnimDirectory, promo.IDArticle + "." + promo.Ext)), new Label(), new myRoundedLabel() };
            Rectangle[] bounds = { new Rectangle(0, 0, zone.Width, 2 * h), new Rectangle(0, 2 * h, zone.Width, 5 * h), new Rectangle(0, 7 * h, zone.Width, h), new Rectangle(zone.Width / 4, 8 * h + h / 4, zone.Width / 2, 3 * h / 2) };
            string[] textes = { promo.Label, "", promo.Article, promo.Price };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Bounds = bounds[i];
                controls[i].Text = textes[i];
                controls[i].BackColor = Color.Transparent;
                if (controls[i] is Label)
                    ((Label)controls[i]).TextAlign = ContentAlignment.MiddleCenter;
                panel.Controls.Add(controls[i]);
            }
            // The price stands out in the promo's colours the other way round.
            controls[3].BackColor = panel.ForeColor;
            controls[3].ForeColor = FnColor(promo.BGColor);
            return panel;
        }

        /// <summary>
        /// A PictureBox with the file; a file that is missing or can't be read is logged and leaves
        /// it empty.
        /// </summary>
        private PictureBox FnPicture(string fichier)
        {
            PictureBox picture = new PictureBox();
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            try
            {
                picture.Image = Image.FromFile(fichier);
            }
            catch (Exception e)
            {
                FnLogError("FnPicture: " + fichier + " : " + e.Message);
            }
            return picture;
        }

        private void myIDTimer_Tick(object sender, EventArgs e)
        {
            FnHideAnim(((myIDTimer)sender).screenNR);
        }

        /// <summary>
        /// Ends the animation of the strip, so that its tariffs show again.
        /// </summary>
        private void FnHideAnim(int screen)
        {
            myIDTimers[screen].Stop();
            if (AnimControls[screen] != null)
                AnimControls[screen].Dispose();
            AnimControls[screen] = null;
            if (myScreens[screen] != null)
                myScreens[screen].ShowAnimation = false;
        }

        private void FnStopAnims()
        {
            for (int i = 0; i < MaxScreens; i++)
                FnHideAnim(i);
        }
    }
}
