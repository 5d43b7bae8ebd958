/*
 * One price line: an article with its price kept as text, the ID of the title it belongs to, a
 * colour and an extension, all set by the constructor.
 */
namespace MultiScreenPlayer
{
    class myTarif
    {
        internal string ID=string.Empty;
        internal string Article = string.Empty;
        internal string Price=string.Empty;
        internal string IDTitre;
        internal string Couleur;
        internal string Ext;

        internal myTarif(string ID, string Article, string Price, string IDTitre, string Couleur, string Ext)
        {
            this.ID = ID;
            this.Article = Article;
            this.Price = Price;
            this.IDTitre = IDTitre;
            this.Couleur = Couleur;
            this.Ext = Ext;
        }
    }
}
