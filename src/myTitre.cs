/*
 * A title that groups price lines for one screen and column, with display order, colour, price, a
 * flow-break flag and whether the title text is shown.
 */
namespace MultiScreenPlayer
{
    class myTitre
    {
        internal string ID = string.Empty;
        internal string Titre = string.Empty;
        /// <summary>
        /// Holds MainWindow.MaxTarifs slots, all null at first. NbrmyTarifs is not set by the
        /// constructor and starts at 0.
        /// </summary>
        internal myTarif[] myTarifs = new myTarif[MainWindow.MaxTarifs];
        internal int screen;
        internal string Couleur;
        internal int Ordre;
        internal int NbrmyTarifs;
        internal string Prix;
        internal bool SetFlowBreak;
        internal int col;
        internal bool ShowTitre=true;

        internal myTitre(string ID, string Titre, int screen, string Couleur, int Ordre, string Prix, bool SetFlowBreak, int col, bool ShowTitre)
        {
            this.ID = ID;
            this.Titre = Titre;
            this.Couleur = Couleur;
            this.screen = screen;
            this.Ordre = Ordre;
            this.Prix = Prix;
            this.SetFlowBreak = SetFlowBreak;
            this.col = col;
            this.ShowTitre = ShowTitre;
        }
    }
}
