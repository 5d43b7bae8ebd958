/*
 * A scenario ID with a fixed array of up to 99 sequences. NbrmySequences counts the filled slots
 * and starts at 0.
 */
namespace MultiScreenPlayer
{
    class myScenario
    {
        internal string ID;
        internal static int NbrMaxSequence = 99;
        internal int NbrmySequences;
        internal mySequence[] mySequences = new mySequence[NbrMaxSequence];

        internal myScenario(string ID)
        {
            this.ID = ID;
            NbrmySequences = 0;
        }
    }
}
