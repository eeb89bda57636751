/*
 * Counts how many input values belong to a fixed set of twelve numbers.
 */
namespace SSQWinner
{
    class TwelveRed
    {
        public int red12(int[] a)
        {
            int count=0;
            int[] red12=new int[]{1,10,11,12,14,15,18,19,24,25,27,29};
            for (int i = 0; i < a.Length; i++)
            {
                for (int j = 0; j < red12.Length; j++)
                {
                    if (a[i] == red12[j])
                    {
                        // Each occurrence counts, so {1, 1, 2} gives 2, and the result is never
                        // more than the array length.
                        count = count + 1;
                    }
                }
            }
            return count;
        }
    }
}
