/*
 * Finds the pairs of even numbers from 2 to 32 that appeared together in none of the last zjs rows
 * of the SSQ table. exclusiveEven reads the six columns through ReadAllRed.GetData as one flat
 * list, then tests each of the 120 pairs against every recent row with Contain.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace SSQWinner
{
    /// <summary>
    /// 红球基本的排除内容
    /// </summary>
    class Exclusive
    {

        /// <summary>
        /// 双球过滤出现次数
        /// </summary>
        /// <param name="path"></param>
        /// <param name="zjs">前几期</param>
        /// <returns></returns>
        public List<int[]> exclusiveEven(string path, int zjs)
        {

            List<int[]> list = new List<int[]>();
            ReadAllRed read = new ReadAllRed();
            // GetData flattens the rows in ID order, six values per row, so num / 6 is the row
            // count.
            List<int> str = read.GetData(path, "select [红球1],[红球2],[红球3],[红球4],[红球5],[红球6] from [SSQ] order by [ID] asc");
            int num = str.Count;
            int[] arry  = new int[] { 2,4,6,8,10,12,14,16,18,20,22,24,26,28,30,32 };
            for (int i = 0; i < arry.Length; i++)
            {
                for (int j = 0; j < arry.Length; j++)
                {
                    if (i < j)
                    {
                        bool isOne = false;
                        int[] temp = new int[2] { arry[i], arry[j] };
                        // zjs must lie between 0 and the row count. With 0, no row is checked and
                        // all 120 pairs are returned. A larger value makes the index negative and
                        // the list access throws.
                        for (int k = 0; k < zjs; k++)
                        {
                            // Row num / 6 - zjs + k walks the last zjs rows, oldest first. With
                            // 100 rows and zjs 3, it reads rows 97, 98 and 99, which are list
                            // positions 582 to 599.
                            int[] thisqi= new int[6] { str[(num / 6 - zjs + k) * 6], str[(num / 6 - zjs + k) * 6 + 1], str[(num / 6 - zjs + k) * 6 + 2], str[(num / 6 - zjs + k) * 6 + 3], str[(num / 6 - zjs + k) * 6 + 4], str[(num / 6 - zjs + k) * 6 + 5] };
                            if (Contain(thisqi, temp))//如果全部包含双球回到取下一个
                            {
                                isOne = true;
                                break;
                            }
                        }
                        // A pair is kept only when no checked row held both numbers.
                        if (!isOne)
                        {
                            list.Add(temp);
                        }

                    }
                }
            }
            return list;

        }

        /// <summary>
        /// 是否包含双球
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public bool Contain(int[] a, int[] b)
        {
            // Only b[0] and b[1] are looked at. Each is searched for separately in a, so their
            // order in a does not matter.
            bool isContain1 = false;
            bool isContain2 = false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] == b[0])
                {
                    isContain1 = true;
                    break;
                }
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] == b[1])
                {
                    isContain2 = true;
                    break;
                }
            }
            if (isContain1)
            {
                if (isContain2)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
