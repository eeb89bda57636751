/*
 * Maps an index from 1 to 32 to a fixed triple of numbers, each also between 1 and 32, with one
 * hard-coded row per index.
 */
namespace SSQWinner
{
    class BaGuaShaSan
    {
     
        /// <summary>
        /// Each matching branch replaces a with a newly allocated three-element array, so a caller
        /// can change the result without affecting later lookups. Any n outside 1 to 32, including
        /// zero and negatives, matches no branch and gets back the initial array of three zeros.
        /// Every table entry is at least 1, so a zero element marks an unmatched n.
        /// </summary>
        public int[] BaGuaShaSanData(int n)
        {
            int[] a = new int[3] ;
            if (n == 1) { a = new int[] { 29, 9, 21 }; };
            if (n == 2) { a = new int[] { 30, 10, 22 }; };
            if (n == 3) { a = new int[] { 31, 23, 11 }; };
            if (n == 4) { a = new int[] { 32, 24, 12 }; };
            if (n == 5) { a = new int[] { 25, 13, 17 }; };
            if (n == 6) { a = new int[] { 26, 14, 18 }; };
            if (n == 7) { a = new int[] { 27, 19, 15 }; };
            if (n == 8) { a = new int[] { 28, 20, 16 }; };
            if (n == 9) { a = new int[] { 21, 1, 29 }; };
            if (n == 10) { a = new int[] { 22, 2, 30 }; };
            if (n == 11) { a = new int[] { 23, 31, 3 }; };
            if (n == 12) { a = new int[] { 24,32, 4 }; };
            if (n == 13) { a = new int[] { 17, 5, 25 }; };
            if (n == 14) { a = new int[] { 18, 6, 26 }; };
            if (n == 15) { a = new int[] { 19, 27, 7 }; };
            if (n == 16) { a = new int[] { 20, 28, 8 }; };
			
			// Rows for 17 to 32 are looked up the same way. For example, n = 17 returns {13, 5,
			// 25}.
			if (n == 17) { a = new int[] { 13, 5, 25 }; };
            if (n == 18) { a = new int[] { 14, 6, 26 }; };
            if (n == 19) { a = new int[] { 15,7,27 }; };
            if (n == 20) { a = new int[] { 16, 8, 28 }; };
            if (n == 21) { a = new int[] { 9, 1, 29 }; };
            if (n == 22) { a = new int[] { 10, 2, 30 }; };
            if (n == 23) { a = new int[] { 11, 31, 3 }; };
            if (n == 24) { a = new int[] { 12, 32, 4 }; };
            if (n == 25) { a = new int[] { 5, 13, 17 }; };
            if (n == 26) { a = new int[] { 6, 14, 18 }; };
            if (n == 27) { a = new int[] { 7, 19, 15 }; };
            if (n == 28) { a = new int[] { 8, 20, 16 }; };
            if (n == 29) { a = new int[] { 1, 9, 21 }; };
            if (n == 30) { a = new int[] { 2, 10, 22 }; };
            if (n == 31) { a = new int[] { 3, 23, 11 }; };
            if (n == 32) { a = new int[] { 4, 24, 12 }; };
            return a;
        }
    }
}
