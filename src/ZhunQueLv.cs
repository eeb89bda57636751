/*
 * Reads the Access database file named by path through the Jet OLE DB provider and turns grouped
 * counts from one column into a hit-rate table. zhunquelv works on the [规律] table and lanzhunquelv
 * on [蓝规律]; otherwise they run the same steps. Each groups the rows whose guilvming column starts
 * with the tiaojian prefix, counts all rows with a non-empty value in that column, and then builds
 * one row per group plus a 总计 row. path must be set before either method is called.
 */
using System.Data;
using System.Data.OleDb;  //ADO.NET操作ACCESS命名空间


namespace SSQWinner
{
    class ZhunQueLv
    {
        public string path = "";

        public DataTable zhunquelv(string guilvming, string tiaojian)
        {
             string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
             string cmdText = "SELECT [" + guilvming + "],COUNT(*) as '次数'  FROM [规律] where [" + guilvming + "] like ? group by [" + guilvming + "]";
             OleDbConnection conn = new OleDbConnection(connString);

                conn.Open();
                OleDbDataAdapter oda =  new OleDbDataAdapter(cmdText, conn);
                // The single ? placeholder is filled by position, and appending % turns the LIKE
                // into a prefix match. With an empty or null tiaojian the pattern is just %, which
                // matches every non-null value.
                oda.SelectCommand.Parameters.AddWithValue("@tiaojian", tiaojian + "%");
              DataSet ds = new DataSet();
                oda.Fill(ds);
                // This count is the denominator for every percentage. It includes all rows whose
                // column is neither empty nor null, not only those matching the prefix.
                string cmdText1 = "SELECT count(*)  FROM [规律] where [" + guilvming + "] not like ''";
                OleDbDataAdapter oda1 = new OleDbDataAdapter(cmdText1, conn);
                DataSet ds1 = new DataSet();
                oda1.Fill(ds1);
                int 总 = int.Parse(ds1.Tables[0].Rows[0][0].ToString());
              
                conn.Close();

                DataTable dt1 = new DataTable("www.picker.example");
                dt1.Columns.Add(guilvming); dt1.Columns.Add("中奖次数"); dt1.Columns.Add("总共预测次数"); dt1.Columns.Add("中奖率%");
                int i1=0;
                for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                {
                    DataRow dr = dt1.NewRow();
                    dr[0] = ds.Tables[0].Rows[j][0].ToString();
                    dr[1] = ds.Tables[0].Rows[j][1].ToString();
                     i1 +=int.Parse( ds.Tables[0].Rows[j][1].ToString());
                    dr[2] = 总.ToString();
                    // The percentage is the count times 100 divided by the total, computed as a
                    // double. For example, a group seen 3 times out of 12 gives 25. With a total
                    // of 0 the double division gives a non-finite value instead of throwing.
                    dr[3] = (double.Parse(ds.Tables[0].Rows[j][1].ToString()) * 100) / 总;
                    dt1.Rows.Add(dr);
                }


                // The 总计 row sums the grouped counts held in i1 and applies the same formula, so
                // its percentage is the share of all non-empty values that matched the prefix.
                DataRow dr1 = dt1.NewRow();
                dr1[0] = "总计";
                dr1[1] =i1.ToString();
          
                dr1[2] = 总.ToString();
                dr1[3] = ((double)i1 * 100) / 总;
                
                dt1.Rows.Add(dr1);
                return dt1;
        }

        public DataTable lanzhunquelv(string guilvming, string tiaojian)
        {
            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            string cmdText = "SELECT [" + guilvming + "],COUNT(*) as '次数'  FROM [蓝规律] where [" + guilvming + "] like ? group by [" + guilvming + "]";
            OleDbConnection conn = new OleDbConnection(connString);

            conn.Open();
            OleDbDataAdapter oda = new OleDbDataAdapter(cmdText, conn);
            oda.SelectCommand.Parameters.AddWithValue("@tiaojian", tiaojian + "%");
            DataSet ds = new DataSet();
            oda.Fill(ds);
            string cmdText1 = "SELECT count(*)  FROM [蓝规律] where [" + guilvming + "] not like ''";
            OleDbDataAdapter oda1 = new OleDbDataAdapter(cmdText1, conn);
            DataSet ds1 = new DataSet();
            oda1.Fill(ds1);
            int 总 = int.Parse(ds1.Tables[0].Rows[0][0].ToString());

            conn.Close();

            DataTable dt1 = new DataTable("www.picker.example");
            dt1.Columns.Add(guilvming); dt1.Columns.Add("中奖次数"); dt1.Columns.Add("总共预测次数"); dt1.Columns.Add("中奖率%");
            int i1 = 0;
            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
            {
                DataRow dr = dt1.NewRow();
                dr[0] = ds.Tables[0].Rows[j][0].ToString();
                dr[1] = ds.Tables[0].Rows[j][1].ToString();
                i1 += int.Parse(ds.Tables[0].Rows[j][1].ToString());
                dr[2] = 总.ToString();
                dr[3] = (double.Parse(ds.Tables[0].Rows[j][1].ToString()) * 100) / 总;
                dt1.Rows.Add(dr);
            }


            DataRow dr1 = dt1.NewRow();
            dr1[0] = "总计";
            dr1[1] = i1.ToString();

            dr1[2] = 总.ToString();
            dr1[3] = ((double)i1 * 100) / 总;

            dt1.Rows.Add(dr1);
            return dt1;
        }
    }
}
