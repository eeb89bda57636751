namespace SSQWinner
{
    class SameCount
    {
        /// <summary>
        /// Counts the numbers two draws share: every pair of equal entries is counted, so a number
        /// repeated in a is counted once for each of its matches in b.
        /// </summary>
        public int samecountValue(int[] a, int[] b)
        {
            int count = 0;
            for (int i = 0; i < a.Length; i++)
            {
                for (int j = 0; j < b.Length; j++)
                {
                    if (a[i] == b[j])
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
