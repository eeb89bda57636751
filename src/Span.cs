/*
 * Derives text and numbers from one row of values: the gaps between neighbouring values, the
 * smallest and largest gap, and each value's last digit, with or without repeats. Each method
 * walks the array on its own and puts a trailing space after every item in the string it builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SSQWinner
{
    class Span
    {
        /// <summary>
        /// 获得一行数据的跨度
        /// </summary>
        public string GetSpan(int[] a)
        {
            List<int> span = new List<int>();
            for (int i = 0; i < a.Length - 1; i++)
            {
                // Each gap is a[i+1] - a[i] in input order, so gaps are non-negative only for an
                // ascending row. [3, 7, 12] gives "4 5 ", and fewer than two values give an empty
                // string.
                span.Add(a[i + 1] - a[i]);
            }

            string str = "";
            for (int i = 0; i < span.Count; i++)
            {
                str += span[i] +" ";
            }
            return str;
        }

        /// <summary>
        /// 获得一行数据的跨度最大最小值
        /// </summary>
        public int [] GetSpanMinMax(int[] a)
        {
            List<int> span = new List<int>();
            for (int i = 0; i < a.Length - 1; i++)
            {
                span.Add(a[i + 1] - a[i]);
            }
            int[] minmax = new int[2];
            // With fewer than two values the gap list is empty, and Min throws
            // InvalidOperationException.
            minmax[0] = span.Min();
            minmax[1] = span.Max();
            return minmax;
        }

        /// <summary>
        /// 获得一行数据的尾号的字符串
        /// </summary>
        public string GetWeihao(int[] a)
        {
            List<string> lista = new List<string>();
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] < 10)
                {
                    lista.Add(a[i].ToString());
                }
                else
                {
                    // Two-digit values keep their second character, so 23 gives "3" and 10 gives
                    // "0". Values below 10 are used whole.
                    lista.Add(a[i].ToString().Substring(1, 1));
                }
            }

            string str = "";
            for (int i = 0; i < lista.Count; i++)
            {
                str += lista[i] + " ";
            }
            return str;
        }


        /// <summary>
        /// 获得一行数据的尾号的字符串(去重)
        /// </summary>
        public string GetBCFWeihao(int[] a)
        {
            List<string> lista = new List<string>();
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] < 10)
                {
                    lista.Add(a[i].ToString());
                }
                else
                {
                    lista.Add(a[i].ToString().Substring(1, 1));
                }
            }

            //去除相同的
            lista.Sort();
            // Sorting first puts equal digits side by side. After a removal, j steps back so the
            // element shifted into position j is also compared. For example, [3, 13, 21, 11] gives
            // "1 3 ".
            for (int i = 0; i < lista.Count; i++)
            {
                for (int j = 0; j < lista.Count; j++)
                {
                    if (i < j)
                    {
                        if (lista[i] == lista[j])
                        {
                            lista.RemoveAt(j);
                            j--;
                        }

                    }
                }
            }

            string str = "";
            for (int i = 0; i < lista.Count; i++)
            {
                str += lista[i] + " ";
            }
            return str;
        }

    }
}
