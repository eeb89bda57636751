/*
 * Shifts a set of numbers down by the digit sum of their total, wrapping within 1–33, then counts
 * how many shifted values appear in a second array. combinesixCount builds the shifted list
 * through combinesixValue and then compares it with the second array pair by pair.
 */
using System;
using System.Collections.Generic;

namespace SSQWinner
{
    class CombineSix
    {
        public int combinesixCount(int[] rf, int[] rlr, int zjs)
        {
            int count = 0;
            List<int> crl = new List<int>();
            List<int> lnl = combinesixValue(rf);
            for (int i = 0; i < rlr.Length; i++)
            {
                crl.Add(rlr[i]);
            }
            for (int j = 0; j < lnl.Count; j++)
            {
                for (int l = 0; l < crl.Count; l++)
                {
                    // Every matching pair adds one, so a value repeated in either list is counted
                    // more than once.
                    if (crl[l] == lnl[j])
                    {
                        count += 1;
                    }
                }

            }

            return count;
        }

        public List<int> combinesixValue(int[] red)
        {

            // Only the first six entries form the total, so red needs at least six elements, yet
            // every element of red is shifted below.
            int total = red[0] + red[1] + red[2] + red[3] + red[4] + red[5];
            List<int> result1 = new List<int>();
            List<int> result2 = new List<int>();
            for (int j = 0; j < red.Length; j++)
            {
                result1.Add(red[j]);
            }
            // Below 100 the total has two digits and from 100 up it has three; the shift is the
            // sum of those digits.
            if (total < 100)
            {
                int temp = Convert.ToInt32(total.ToString().Substring(0, 1)) + Convert.ToInt32(total.ToString().Substring(1, 1));
                for (int l = 0; l < result1.Count; l++)
                {
                    if (result1[l] <= temp)
                    {
                        // Values at or below the shift wrap to the top: for {1,5,10,20,25,30} the
                        // total 91 gives a shift of 10, yielding {24,28,33,10,15,20}.
                        result2.Add(result1[l] + 33 - temp);
                    }
                    else
                    {
                        result2.Add(result1[l] - temp);
                    }
                }
                return result2;
            }
            else
            {
                int temp = Convert.ToInt32(total.ToString().Substring(0, 1)) + Convert.ToInt32(total.ToString().Substring(1, 1)) + Convert.ToInt32(total.ToString().Substring(2, 1));
                for (int l = 0; l < result1.Count; l++)
                {
                    if (result1[l] <= temp)
                    {
                        result2.Add(result1[l] + 33 - temp);
                    }
                    else
                    {
                        result2.Add(result1[l] - temp);
                    }
                }
                return result2;
            }

        }
    }
}
