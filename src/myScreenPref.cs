/*
 * Per-screen display preferences: background and font colours, footer and header animation IDs,
 * and whether each of those is shown.
 */
namespace MultiScreenPlayer
{
    class myScreenPref
    {
        internal int ScreenID;
        internal string BGCOLOR;
        internal string FONTCOLOR;
        internal string FooterAnimID;
        internal string HeaderAnimID;
        internal bool showHeader;
        internal bool showFooter;

        /// <summary>
        /// NbrMaxLinesPerScreen is accepted but not stored. The two bools come footer first and
        /// header second, the reverse of the field order, so callers must pass them in that order.
        /// </summary>
        internal myScreenPref(int ScreenID, string BGCOLOR, string FONTCOLOR,string FooterAnimID, string HeaderAnimID, bool showFooter, bool showHeader,int NbrMaxLinesPerScreen)
        {
            this.ScreenID = ScreenID;
            this.BGCOLOR = BGCOLOR;
            this.FONTCOLOR = FONTCOLOR;
            this.FooterAnimID = FooterAnimID;
            this.HeaderAnimID = HeaderAnimID;
            this.showFooter = showFooter;
            this.showHeader = showHeader;
        }
    }
}
