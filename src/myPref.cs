/*
 * Plain holders for display preferences and promotion data, plus a label with rounded corners.
 * myPref carries screen counts, colours, font and line limits, and a per-screen array that this
 * class leaves empty. myPromo carries one promotion's label, article, price and styling.
 * myRoundedLabel reshapes itself to a rounded rectangle each time it is resized.
 */
using System;

namespace MultiScreenPlayer
{
    class myPref
    {
        internal int NbrFirstScreen;
        internal int nbrMyScreenPref;
        internal bool LoopScenario;
        internal bool AutoPlayAnim;
        internal int NbrTotalScreen = 1;
        internal int NbrScreenUse = 1;
        /// <summary>
        /// Default colours are hex digits with no leading #, unlike the defaults in myHeader.
        /// </summary>
        internal string BGColor = "000000";
        internal string FontColor = "FFFFFF";
        /// <summary>
        /// Length is fixed by MainWindow.MaxScreens rather than NbrTotalScreen, and its slots stay
        /// null because this class never fills them.
        /// </summary>
        internal myScreenPref[] myScreenPref = new myScreenPref[MainWindow.MaxScreens];
        internal string DefaultIDScenario = "0";
        internal int NbrMaxLinesPerScreen = 11;
        internal string FontName = "Arial";
        internal int TextLgMax = 25;

        /// <summary>
        /// nbrMyScreenPref is not among the arguments and stays 0.
        /// </summary>
        internal myPref(int NbrTotalScreen, int NbrScreenUse, int NbrFirstScreen, string BGColor, string FontColor, bool LoopScenario, string DefaultIDScenario, bool AutoPlayAnim, int NbrMaxLinesPerScreen, string FontName, int TextLgMax)
        {
            this.NbrTotalScreen = NbrTotalScreen;
            this.NbrScreenUse = NbrScreenUse;
            this.NbrFirstScreen = NbrFirstScreen;
            this.BGColor = BGColor;
            this.FontColor = FontColor;
            this.LoopScenario = LoopScenario;
            this.DefaultIDScenario = DefaultIDScenario;
            this.AutoPlayAnim = AutoPlayAnim;
            this.NbrMaxLinesPerScreen = NbrMaxLinesPerScreen;
            this.FontName = FontName;
            this.TextLgMax = TextLgMax;
        }
    }

    class myPromo
    {
        internal string ID = string.Empty;
        internal string Label = string.Empty;
        internal string IDArticle = "0";
        internal string Ext = "swf";
        internal string Article = "";
        /// <summary>
        /// Price is kept as text, so no number parsing or formatting happens here.
        /// </summary>
        internal string Price = "0"; 
        internal string BGColor;
        internal string FontColor;
        internal int FontSize;
        internal string FontName;
        internal bool Bold;
        internal bool Italic;
        internal string BGColorDegrade;

        /// <summary>
        /// Bold and Italic are not parameters and stay false, whatever the caller wants.
        /// </summary>
        internal myPromo(string ID, string IDArticle, string Label, string BGColor, string FontColor, int FontSize, string FontName, string Ext, string Article, string Price, string BGColorDegrade)
        {
            this.ID = ID;
            this.IDArticle = IDArticle;
            this.Label = Label;
            this.BGColor = BGColor;
            this.FontColor = FontColor;
            this.FontName = FontName;
            this.FontSize = FontSize;
            this.Ext = Ext;
            this.Price = Price;
            this.Article = Article;
            this.BGColorDegrade = BGColorDegrade;
        }
    }

    internal class myRoundedLabel : System.Windows.Forms.Label
    {
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
            );

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Rounds the corners. Under Mono Gdi32 has no such function: the label stays square.
            try
            {
                // The corner ellipse is half the height on both axes, so a 40-pixel-high label
                // gets 20-pixel rounding. The region is rebuilt on each resize to follow the new
                // size.
                Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, Height / 2, Height / 2));
            }
            catch (Exception) { }
        }
    }
}
