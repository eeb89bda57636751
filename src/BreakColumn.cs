/*
 * Sorts a set of numbers into six fixed bands (1–6, 7–12, 13–18, 19–24, 25–30, 31–33) and encodes
 * how many fall into each band as one string of digits. The input is copied into a list, each
 * value is checked against every member of every band, and the six counts are then joined in band
 * order.
 */
using System.Collections.Generic;

namespace SSQWinner
{
    class BreakColumn
    {
        public string breakcolumnCount(int[] a)
        {
            int count1 = 0;
            int count2 = 0;
            int count3 = 0;
            int count4 = 0;
            int count5 = 0;
            int count6 = 0;
            List<int> aa = new List<int>();
            for (int i = 0; i < a.Length; i++)
            {
                aa.Add(a[i]);
            }
                // The bands are explicit lists rather than ranges, so a value below 1 or above 33
                // raises no counter, and a value that appears twice in the input is counted twice.
                int[] h1 = new int[]{1,2,3,4,5,6};
                int[] h2 = new int[] { 7, 8, 9, 10, 11, 12 };
                int[] h3 = new int[] { 13, 14, 15, 16, 17, 18 };
                int[] h4 = new int[] { 19, 20, 21, 22, 23, 24 };
                int[] h5 = new int[] { 25, 26, 27, 28, 29, 30 };
                int[] h6 = new int[] { 31, 32, 33 };
                for (int i = 0; i < aa.Count; i++)
                {
                    for (int j = 0; j < h1.Length; j++)
                    {
                        if (aa[i]==h1[j])
                        {
                            count1 = count1 + 1;
                        }
                    }
                    for (int j = 0; j < h2.Length; j++)
                    {
                        if (aa[i] == h2[j])
                        {
                            count2 = count2 + 1;
                        }
                    }
                    for (int j = 0; j < h3.Length; j++)
                    {
                        if (aa[i] == h3[j])
                        {
                            count3 = count3 + 1;
                        }
                    }
                    for (int j = 0; j < h4.Length; j++)
                    {
                        if (aa[i] == h4[j])
                        {
                            count4 = count4 + 1;
                        }
                    }
                    for (int j = 0; j < h5.Length; j++)
                    {
                        if (aa[i] == h5[j])
                        {
                            count5 = count5 + 1;
                        }
                    }
                    for (int j = 0; j < h6.Length; j++)
                    {
                        if (aa[i] == h6[j])
                        {
                            count6 = count6 + 1;
                        }
                    }
                }
            // The counts are joined without separators: {3, 8, 9, 20, 31, 33} gives counts 1, 2,
            // 0, 1, 0, 2 and so "120102". A count of 10 or more adds two digits to the string.
            return count1.ToString()+count2.ToString()+count3.ToString()+count4.ToString()+count5.ToString()+count6.ToString();   
        }
    }
}
