/*
 * One step of a scenario: its order, its duration in seconds, and up to ten animation slots stored
 * as parallel arrays.
 */
using System.Windows.Forms;

namespace MultiScreenPlayer
{
    class mySequence
    {
        internal static int NbrMaxAnim = 10;  
        internal int Ordre;
        internal int DureeSec;
        internal bool BigAnim;
        internal bool DuplicateImg;
        internal string[] HeaderID = new string[NbrMaxAnim];
        internal string[] FooterID = new string[NbrMaxAnim];
        internal string[] AnimID = new string[NbrMaxAnim];
        internal bool[] Promo = new bool[NbrMaxAnim];
        internal int[] DureeSecMS = new int[NbrMaxAnim];
        internal int[] NbrScreens = new int[NbrMaxAnim];
        /// <summary>
        /// Every slot starts with IDs "0", one screen, no promo and the sequence's own duration;
        /// with DureeSec 15, all ten DureeSecMS entries hold 15.
        /// </summary>
        internal mySequence(int Ordre, int DureeSec)
        {
            this.DureeSec = DureeSec;
            this.Ordre = Ordre;
            for (int i = 0; i < NbrMaxAnim; i++)
            {
                AnimID[i] = "0";
                FooterID[i] = "0";
                HeaderID[i] = "0";
                DureeSecMS[i] = DureeSec;
                NbrScreens[i] = 1;
                Promo[i] = false;
            }
        }
    }
}
