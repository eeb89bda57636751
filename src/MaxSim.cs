/*
 * Compares one six-number set against past draws stored flat in RedList, six entries per draw, so
 * draw i sits at positions i*6 to i*6+5. Each method slices out draws, scores them with
 * samecountValue, then counts, locates or lists the draws with a given score.
 */
using System.Collections.Generic;

namespace SSQWinner
{
    class MaxSim
    {
        /// <summary>
        /// Scores draws 0 to index-1 and returns two counters: element 0 counts scores of exactly
        /// 4, element 1 scores of exactly 5; other scores are ignored.
        /// </summary>
        public int[] maxsimCount(int[] a,int index,List<int> RedList)
        {
            List<int> b = new List<int>();
            SameCount sm = new SameCount();
            for (int i = 0; i < index; i++)
            {
 
                     int[] c ={ RedList[i*6], RedList[i*6+1], RedList[i * 6 + 2], RedList[i * 6 + 3], RedList[i * 6 + 4], RedList[i * 6 + 5] };
                b.Add(sm.samecountValue(a, c));
             }

            int[] predictresult={0,0};
            for (int i = 0; i < b.Count; i++)
            {
                if (b[i]==4)
                {
                    predictresult[0]++;
                }
                else if (b[i]==5)
                {
                    predictresult[1]++;
                
                }
            }
            return predictresult;
        }

         /// <summary>
         /// Walks back from draw index to draw 1, stops at the first score equal to samecount and
         /// returns index - i padded to four digits: 7 gives "0007", 123 gives "0123". Draw 0 is
         /// never checked, and both no match and a match at index itself give "0000".
         /// </summary>
         public string maxsimCountFour(int[] a, int index, List<int> RedList,int samecount)
        {
            int count = 0;
             SameCount sm = new SameCount();
             for (int i = index; i >0; i--)
            {
 
                     int[] c ={ RedList[i*6], RedList[i*6+1], RedList[i * 6 + 2], RedList[i * 6 + 3], RedList[i * 6 + 4], RedList[i * 6 + 5] };
                     if (sm.samecountValue(a, c)==samecount)
                     {
                         
                         count = index -i ;
                         break;
                     }
                     
             }
             if (count <10)
             {
                 return "000"+ count.ToString();
             }
             else if ( count >= 10 && count < 100)
             {
                 return "00" + count.ToString();
             }
             else if ( count >= 100 && count < 1000)
             {
                 return "0" + count.ToString();
             }
             else 
             {
                 return count.ToString();
             }

        }

         /// <summary>
         /// Counts scores of exactly 4 among the zjs draws just before index; index - zjs must not
         /// be negative or the list access throws.
         /// </summary>
         public string simCountFour(int[] a, int index, List<int> RedList,int zjs)
         {
             int count = 0;
             SameCount sm = new SameCount();
             for (int i = index-zjs; i < index; i++)
             {

                 int[] c ={ RedList[i * 6], RedList[i * 6 + 1], RedList[i * 6 + 2], RedList[i * 6 + 3], RedList[i * 6 + 4], RedList[i * 6 + 5] };
                 if (sm.samecountValue(a, c) == 4)
                 {
                     count++;
                 }
             }
             return count.ToString();
         }

         /// <summary>
         /// IssueNoList must line up with the draws in RedList; issue numbers of draws 0 to index-1
         /// scoring 5 or more are joined with trailing spaces.
         /// </summary>
         public string maxsimCountIssue(int[] a,int index,List<int> RedList,List<int> IssueNoList)
         {
             SameCount sm = new SameCount();
             string occur = "";
             for (int i = 0; i < index; i ++)
             {
                 int[] c ={ RedList[i * 6], RedList[i * 6 + 1], RedList[i * 6 + 2], RedList[i * 6 + 3], RedList[i * 6 + 4], RedList[i * 6 + 5] };
                 if (sm.samecountValue(a, c) >=5)
                 {
                     occur = occur + IssueNoList[i].ToString() +" ";
                 }
             }

            return occur;
         }
    }
}
