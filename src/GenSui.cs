/*
 * Scans a flat history of six-number draws for places where b appeared in one draw and a in the
 * next. It pools the draws that came right after, then ranks the numbers 1 to 33 by how often they
 * occur in that pool. RedList must be set first, and ShangXiaJiHe only reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SSQWinner
{
    class GenSui
    {
        public List<int> ShangXiaJiHe(int a, int b)
        {
            List<int> cf = new List<int>();
            // Draw i spans RedList[i*6] to RedList[i*6+5]. The bound stops two draws early so that
            // draw i+2 exists, and a trailing partial draw is ignored.
            for (int i = 0; i < RedList.Count / 6 - 2; i++)
            {
                int[] mRedList = new int[6] { RedList[i * 6], RedList[i * 6 + 1], RedList[i * 6 + 2], RedList[i * 6 + 3], RedList[i * 6 + 4], RedList[i * 6 + 5] };
                int[] mRedList1 = new int[6] { RedList[(i + 1) * 6], RedList[(i + 1) * 6 + 1], RedList[(i + 1) * 6 + 2], RedList[(i + 1) * 6 + 3], RedList[(i + 1) * 6 + 4], RedList[(i + 1) * 6 + 5] };
                if (mRedList1.Contains(a) && mRedList.Contains(b))
                {
                    cf.Add(RedList[(i + 2) * 6]);
                    cf.Add(RedList[(i + 2) * 6 + 1]);
                    cf.Add(RedList[(i + 2) * 6 + 2]);
                    cf.Add(RedList[(i + 2) * 6 + 3]);
                    cf.Add(RedList[(i + 2) * 6 + 4]);
                    cf.Add(RedList[(i + 2) * 6 + 5]);
                }
            }
            int[] g1 = new int[33];
            for (int i = 0; i < 33; i++)
            {
                for (int j = 0; j < cf.Count; j++)
                {
                    if (i + 1 == cf[j])
                    {
                        g1[i]++;
                    }
                }
            }

            List<int> cd1 = new List<int>();//出号次数
            for (int i = 0; i < 33; i++)
            {
                cd1.Add(g1[i]);
            }
            cd1.Sort();

            List<int> ce1 = new List<int>();
            for (int i = 0; i < 33; i++)
            {
                ce1.Add(g1[i]);
            }

            List<int> cf1 = new List<int>();
            // The result lists all 33 numbers, fewest occurrences first, with ties ordered by the
            // smaller number. If 9 never occurs and 5 occurs twice, 9 comes before 5.
            for (int i = 0; i < cd1.Count; i++)
            {
                for (int j = 0; j < ce1.Count; j++)
                {
                    if (cd1[i] == ce1[j] && !cf1.Contains(j + 1))
                        cf1.Add(j + 1);

                }
            }
            return cf1;

        }
        public List<int> RedList;
    }
}
