/*
 * Compares a list of numbers against five separate groups and reports, as one string of digits,
 * how many matches fell in each group.
 */
using System.Windows.Forms;

namespace SSQWinner
{
    class SimLastFive
    {

        /// <summary>
        /// Every element of lastfive is checked against every element of each group, so a repeated
        /// value counts once per matching pair. For example, lastfive {3, 3} with first {3} gives a
        /// first count of 2. The groups are counted independently, so a value present in several
        /// groups raises each of their counts. An empty group yields a count of 0.
        /// </summary>
        public string simlastfiveCount(int[] first, int[] second, int[] third, int[] four, int[] five, int[] lastfive)
        {
            int firstcount = 0;
            int secondcount = 0;
            int thirdcount = 0;
            int fourcount = 0;
            int fivecount = 0;
            for (int i = 0; i < lastfive.Length; i++)
            {
                for (int j = 0; j < first.Length; j++)
                {
                    if (lastfive[i] == first[j])
                    {
                        firstcount++;
                    }
                }
                for (int j = 0; j < second.Length; j++)
                {
                    if (lastfive[i] == second[j])
                    {
                        secondcount++;
                    }
                }
                for (int j = 0; j < third.Length; j++)
                {
                    if (lastfive[i] == third[j])
                    {
                        thirdcount++;
                    }
                }
                for (int j = 0; j < four.Length; j++)
                {
                    if (lastfive[i] == four[j])
                    {
                        fourcount++;
                    }
                }
                for (int j = 0; j < five.Length; j++)
                {
                    if (lastfive[i] == five[j])
                    {
                        fivecount++;
                    }
                }
            }
            // Counts are joined from five down to first with no separator. Example: first 2,
            // second 0, third 1, four 0, five 3 gives "30102".
            return fivecount.ToString() + fourcount + thirdcount + secondcount + firstcount;
        }
    }

}
