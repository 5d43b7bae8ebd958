/*
 * Describes a screen by its ID, its screen number, and whether animations are shown on it.
 */
namespace MultiScreenPlayer
{
    class myScreen
    {
        public string ID = string.Empty;
        public int ScreenNumber;
        public bool ShowAnimation;

        public myScreen(string ID, int ScreenNumber, bool ShowAnimation)
        {
            this.ID = ID;
            this.ScreenNumber = ScreenNumber;
            this.ShowAnimation = ShowAnimation;
        }
    }
}
