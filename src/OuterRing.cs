/*
 * Counts how many input values fall in a fixed set of eight numbers.
 */
namespace SSQWinner
{
    class OuterRing
    {
        public int outerringCount(int[] a)
        {
            int i = 0;
            int[] out_array = new int[8] { 1, 5, 9, 13, 17, 21, 25, 29 };

            for (int j = 0; j < a.Length; j++)
            {
                for (int k = 0; k < out_array.Length; k++)
                {
                    if (a[j] == out_array[k])
                    {
                        // A repeated input value counts each time, so [1, 6, 9, 29] gives 3.
                        i++;
                    }
                }
            }
            return i;
        }
    }
}
