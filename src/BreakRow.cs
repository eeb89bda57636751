/*
 * Sorts the given numbers into six fixed groups by their remainder when divided by 6 and returns
 * the six group sizes as one digit string. Each number is checked against every group in one pass,
 * so duplicates count per occurrence and numbers outside 1–33 are counted in no group.
 */
using System.Collections.Generic;

namespace SSQWinner
{
    class BreakRow
    {
        public string breakrowCount(int[] RedResult)
        {
            int first = 0;
            int second = 0;
            int third = 0;
            int four = 0;
            int five = 0;
            int six = 0;
            List<int> rl = new List<int>();
            for (int i = 0; i < RedResult.Length; i++)
            {
                rl.Add(RedResult[i]);
            }
            // Each row holds the numbers 1–33 that share one remainder mod 6: row1 has remainder
            // 1, row2 remainder 2, and so on up to row6 with remainder 0, so every number in range
            // lands in exactly one row.
            int[] row1 = { 1, 7, 13, 19, 25, 31 };
            int[] row2 = { 2, 8, 14, 20, 26, 32 };
            int[] row3 = { 3, 9, 15, 21, 27, 33 };
            int[] row4 = { 4, 10, 16, 22, 28 };
            int[] row5 = { 5, 11, 17, 23, 29 };
            int[] row6 = { 6, 12, 18, 24, 30 };
            for (int j = 0; j < rl.Count; j++)
            {
                for (int r1 = 0; r1 < row1.Length; r1++)
                {
                    if (rl[j] == row1[r1])
                    {
                        first++;
                    }
                }
                for (int r2 = 0; r2 < row2.Length; r2++)
                {
                    if (rl[j] == row2[r2])
                    {
                        second++;
                    }
                }
                for (int r3 = 0; r3 < row3.Length; r3++)
                {
                    if (rl[j] == row3[r3])
                    {
                        third++;
                    }
                }
                for (int r4 = 0; r4 < row4.Length; r4++)
                {
                    if (rl[j] == row4[r4])
                    {
                        four++;
                    }
                }
                for (int r5 = 0; r5 < row5.Length; r5++)
                {
                    if (rl[j] == row5[r5])
                    {
                        five++;
                    }
                }
                for (int r6 = 0; r6 < row6.Length; r6++)
                {
                    if (rl[j] == row6[r6])
                    {
                        six++;
                    }
                }
            }
            // For {1,7,14,22,30,33} the counts are 2,1,1,1,0,1, returned as "211101".
            return first.ToString() + second.ToString() + third.ToString() + four.ToString() + five.ToString() + six.ToString();
        }
    }
}
