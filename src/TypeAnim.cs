/*
 * Pairs an animation type's ID with its name; both fields stay writable after construction.
 */
namespace MultiScreenPlayer
{
    class TypeAnim
    {
        internal string ID = string.Empty;
        internal string Nom = string.Empty;

        internal TypeAnim(string ID, string Nom)
        {
            this.ID = ID;
            this.Nom = Nom;
        }
    }
}
