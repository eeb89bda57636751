/*
 * Counts pairs of numbers whose later value exceeds the earlier by exactly 10, 20 or 30, so they
 * share a last digit; a pair counts only when the larger value comes later in the array.
 */
using System.Collections.Generic;

namespace SSQWinner
{
    class SameTail
    {
        /// <summary>
        /// 同尾号
        /// </summary>
        public int sametailCount(int[] hongqiu)
        {
            int tongweicount = 0;
            List<int> aa = new List<int>();
            for (int i = 0; i < hongqiu.Length; i++)
            {
                aa.Add(hongqiu[i]);
            }
            for (int i = 0; i < aa.Count; i++)
            {
                for (int j = 0; j < aa.Count; j++)
                {
                    if (i < j)
                    {
                        int ab = aa[j] - aa[i];
                        // Example: {3, 13, 23, 5} counts 13-3, 23-3 and 23-13, giving 3.
                        if (ab == 10 || ab == 20 || ab == 30)
                        {
                            tongweicount++;
                        }
                    }
                }
            }
            return tongweicount;
        }
    }
}
