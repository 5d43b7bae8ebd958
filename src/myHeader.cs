/*
 * Holds up to ten header labels as parallel arrays indexed by column, with NbrCol counting the
 * filled columns. The constructor fills text, colour and size defaults in every slot, and
 * FnAddLabel writes the next slot.
 */
namespace MultiScreenPlayer
{
    class myHeader
    {
        /// <summary>
        /// Length of every per-column array. An eleventh non-empty FnAddLabel call throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static int MaxColNbr = 10;
        internal int NbrCol;
        internal string[] Texte = new string[MaxColNbr];
        internal string AnimID = "0";
        internal string ext = string.Empty;
        internal string[] BGColor = new string[MaxColNbr];
        internal string[] FontColor = new string[MaxColNbr];
        internal int[] FontSize = new int[MaxColNbr];
        internal string[] FontName = new string[MaxColNbr];
        internal bool[] Bold = new bool[MaxColNbr];
        internal bool[] Italic = new bool[MaxColNbr];
        internal string[] BGColorDegrade = new string[MaxColNbr];

        internal myHeader(string AnimID, string ext)
        {
            for (int i = 0; i < MaxColNbr; i++)
            {
                // FontName, Bold and Italic get no defaults here, so unused slots keep null and
                // false.
                Texte[i] = ""; BGColor[i] = "#000000"; BGColorDegrade[i] = "#000000"; FontColor[i] = "#FF0000"; FontSize[i] = 32;
            }
            this.AnimID = AnimID;
            this.ext = ext;
            NbrCol = 0;
        }

        internal void FnAddLabel(string Texte, string FontColor, string BGColor, int FontSize, string FontName, bool Bold, bool Italic, string BGColorDegrade)
        {
            // Empty text is dropped without taking a column, so NbrCol counts only non-empty
            // labels and slots stay contiguous.
            if (Texte != "")
            {
                int i = NbrCol;
                this.Texte[i] = Texte;
                this.BGColor[i] = BGColor;
                this.FontColor[i] = FontColor;
                this.FontSize[i] = FontSize;
                this.FontName[i] = FontName;
                this.Bold[i] = Bold;
                this.Italic[i] = Italic;
                this.BGColorDegrade[i] = BGColorDegrade;
                NbrCol++;
            }
        }
    }
}
