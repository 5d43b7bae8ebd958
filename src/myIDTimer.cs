/*
 * A WinForms Timer tagged with a screen number fixed at construction.
 */
using System.Windows.Forms;

namespace MultiScreenPlayer
{
    class myIDTimer: Timer
    {
        internal int screenNR;
        internal myIDTimer(int screenNR)
        {
            this.screenNR = screenNR;
        }
    }
}
