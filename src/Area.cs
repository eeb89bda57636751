/*
 * Counts how many of the given numbers fall in each of three fixed bands, 1–11, 12–22 and 23–33,
 * and returns the three counts joined as one digit string.
 */
using System.Collections.Generic;

namespace SSQWinner
{
    class Area
    {
        public string areaRoute(int[] rf)
        {
            int[] area1 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
            int[] area2 = { 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22 };
            int[] area3 = { 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33 };
            int t1 = 0;
            int t2 = 0;
            int t3 = 0;
            // Each value is matched against every band, so a repeated number counts once per
            // occurrence and a number outside 1–33 is counted in no band.
            List<int> o1 = new List<int>();
            for (int i = 0; i < rf.Length; i++)
            {
                o1.Add(rf[i]);
            }
            for (int j = 0; j < o1.Count; j++)
            {
                for (int k = 0; k < area1.Length; k++)
                {
                    if (o1[j] == area1[k])
                    {
                        t1++;
                    }
                }
            }
            for (int r = 0; r < o1.Count; r++)
            {
                for (int x = 0; x < area2.Length; x++)
                {
                    if (o1[r] == area2[x])
                    {
                        t2++;
                    }
                }
            }
            for (int s = 0; s < o1.Count; s++)
            {
                for (int y = 0; y < area3.Length; y++)
                {
                    if (o1[s] == area3[y])
                    {
                        t3++;
                    }
                }
            }

            // The counts are joined with no separator: {3,8,15,20,28,33} gives 2, 2 and 2,
            // returned as "222".
            return t1.ToString() + t2.ToString() + t3.ToString();
        }
    }
}
