/*
 * Counts the even and odd values among the first six entries of an array and packs both counts
 * into one integer. The array must hold at least six values.
 */
using System;

namespace SSQWinner
{
    class EvenThanOdd
    {
        public int eventhanoddCount(int[] a)
        {
            int[] yu=new int[6];
            int count = 0;
            int count1 = 0;
            Math.DivRem(a[0], 2, out yu[0]);
            Math.DivRem(a[1], 2, out yu[1]);
            Math.DivRem(a[2], 2, out yu[2]);
            Math.DivRem(a[3], 2, out yu[3]);
            Math.DivRem(a[4], 2, out yu[4]);
            Math.DivRem(a[5], 2, out yu[5]);
            for (int i = 0; i < yu.Length; i++)
            {
                // A negative odd value has remainder -1, so it still lands in the odd count.
                if (yu[i] == 0)
                {
                    count=count + 1;
                }
                else 
                {
                    count1=count1 + 1;
                }
            }
            // The digits are joined, then parsed: 2 even and 4 odd give "24", which becomes 24,
            // while 0 even and 6 odd give "06", which becomes 6.
            return Convert.ToInt32(count.ToString() + count1.ToString());
        }
    }
}
