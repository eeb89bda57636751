/*
 * Tracks, for each past draw, how many draws each of the 33 red numbers has gone without
 * appearing, then lists the gaps that came before one number's recent appearances. difference
 * stores its per-draw snapshots in chuhaochashujihe, so it must run before chuhaochashu, which
 * reads them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace SSQWinner
{
   class differenceNo
    {
     public List<List<int>> chuhaojiange;
        public  List<int[]> chuhaochashujihe;



       public List<int[]> difference(string path,int index)
       {
           List<int[]> daanall = new List<int[]>();
           // A start value of 1 makes a number not yet drawn count as if it was drawn one draw
           // before the first row.
           int[] chaSH = new int[33] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1,1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1,1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

           List<int> RedRan = new List<int>();
           List<int> HaoTC = new List<int>();

           ReadAllRed SSQjilu = new ReadAllRed();



           // Rows come back flattened, seven values each: six reds, then the blue.
           RedRan = SSQjilu.GetData(path, "select [红球1],[红球2],[红球3],[红球4],[红球5],[红球6],[蓝球] from [SSQ] order by [ID] asc");
           HaoTC = SSQjilu.GetData(path, "select [期号] from [SSQ] order by [ID] asc");



           //计算差距 总数
           for (int i = 1; i < HaoTC.Count + 1 - index; i++)
           {
               // When both queries return the same rows, the offset RedRan.Count / 7 - HaoTC.Count
               // is 0, so positions (i-1)*7 to (i-1)*7+5 are read and the blue is skipped; the
               // last index draws are left out.
               int[] TCHaoSH = new int[6] { RedRan[((RedRan.Count / 7 - HaoTC.Count + i - 1) * 7)], RedRan[((RedRan.Count / 7 - HaoTC.Count + i - 1 )* 7 + 1)], RedRan[((RedRan.Count / 7 - HaoTC.Count + i) * 7- 5)], RedRan[((RedRan.Count / 7 - HaoTC.Count + i) * 7  -4)], RedRan[((RedRan.Count / 7 - HaoTC.Count + i) * 7-3)], RedRan[((RedRan.Count / 7 - HaoTC.Count + i) * 7 -2)] };
               chaSH[TCHaoSH[0] - 1] = 0; chaSH[TCHaoSH[1] - 1] = 0; chaSH[TCHaoSH[2] - 1] = 0; chaSH[TCHaoSH[3] - 1] = 0; chaSH[TCHaoSH[4] - 1] = 0; chaSH[TCHaoSH[5] - 1] = 0;
               // A copy is stored because chaSH keeps changing; after the increment, a number
               // drawn here reads 1 in the next snapshot.
               int[] zhonghouT = new int[33];
               for (int j = 0; j < 33; j++)
               {
                   zhonghouT[j] = chaSH[j];
               }
               daanall.Add(zhonghouT);
               for (int g = 0; g < chaSH.Length; g++)
               {
                   chaSH[g] += 1;
               }

           }
           chuhaochashujihe = daanall;
           return daanall;

         }



       public List<int> chuhaochashu(int index,bool chuhaochashupanduan,int zjs)
       {
           //出号时间间隔

           chuhaojiange = new List<List<int>>();
           for (int j = 0; j < 33; j++)
           {
               List<int> jiange = new List<int>();

               for (int i = 0; i < chuhaochashujihe.Count; i++)
               {
                   jiange.Add(chuhaochashujihe[i][j]);
               }
               chuhaojiange.Add(jiange);
           }

           //进行筛选
           #region 距离大于 0之前的添加

           List<int> duoyu = new List<int>();
           // Only the last zjs draws of number index+1 are scanned; a 0 marks an appearance, and
           // the value before it is the gap that preceded it, so 2, 3, 0 adds 3.
           for (int i = chuhaojiange[index].Count- zjs; i < chuhaojiange[index].Count; i++)
           {

               if (chuhaojiange[index][i] == 0&&i!=0)
               {
                   duoyu.Add(chuhaojiange[index][i - 1]);
               }
               else if (chuhaojiange[index][i] == 0 && i == 0)
               {
                   duoyu.Add(chuhaojiange[index][i ]);
               }
           }
           if (chuhaochashupanduan) { duoyu.RemoveAt(duoyu.Count - 1); }
           for (int i = 0; i < duoyu.Count; i++)
           {
               for (int j = 0; j < duoyu.Count; j++)
               {
                   // Removing at j and stepping back keeps the first copy of each gap in its
                   // original order.
                   if (i < j && duoyu[i] == duoyu[j])
                   {
                       duoyu.RemoveAt(j);
                       j--;
                   }
               }
           }
           #endregion
      return duoyu;


       }
    }
}
