/*
 * Reads issue numbers from an Access database through Jet OLE DB and measures the spacing between
 * issues whose chosen column starts with a given prefix. Each public method runs a prefix query,
 * turns the sorted issue numbers into differences between neighbours, then reads the highest issue
 * number in the same table to measure the distance since the last match. The results come back as
 * a one-row DataTable with five text columns. The path field must hold the database file before
 * either method is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace SSQWinner
{
    class ChaJuTongJi
    {
        /// <summary>
        /// Database file location that both methods put into their connection string; it stays
        /// empty until the caller sets it.
        /// </summary>
        public string path = "";

        /// <summary>
        /// guilvming names the column to filter on and tiaojian is the prefix its value must start
        /// with; the row returned summarizes the matching issues in table 规律.
        /// </summary>
        public DataTable chajutongji(string guilvming, string tiaojian)
        {
            string AccessConnString2 = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source= " + path + ";" + "Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;";



            // A column name cannot be a parameter, so it is placed between brackets with each ]
            // doubled to keep it inside them; only the prefix travels as the ? parameter.
            string SqlText1 = "SELECT [编号] FROM [规律] where ["+guilvming.Replace("]", "]]")+"] like ? order by [编号] asc";


            OleDbConnection AccessConnection2 = new OleDbConnection(AccessConnString2);
            AccessConnection2.Open();
            OleDbDataAdapter AccessCommand2 = new OleDbDataAdapter(SqlText1, AccessConnection2);
            // Appending % turns LIKE into a starts-with test, so a prefix of 12 matches 12 and
            // 123.
            AccessCommand2.SelectCommand.Parameters.AddWithValue("?", tiaojian + "%");
            DataSet AccessDataSet2 = new DataSet();
            AccessCommand2.Fill(AccessDataSet2);
            AccessConnection2.Close();

            List<int> listA = new List<int>();
            for (int i = 0; i < AccessDataSet2.Tables[0].Rows.Count; i++)
            {

                // Each issue number must parse as an integer or int.Parse throws; the ORDER BY
                // keeps listA ascending.
                int IssueNo = int.Parse(AccessDataSet2.Tables[0].Rows[i][0].ToString());
                listA.Add(IssueNo);
           }

            List<int> listB = new List<int>();

            for (int i = 1; i < listA.Count; i++)
            {

                // Differences between neighbouring hits: issues 3, 7 and 8 give 4 and 1, and n
                // matches give n - 1 differences.
                listB.Add(listA[i] - listA[i-1]);
            }

            DataTable dt = new DataTable("www.lottery-tools.example");
            dt.Columns.Add("最小差距");
            dt.Columns.Add("最大差距");
            dt.Columns.Add("目前差距");
            dt.Columns.Add("平均差距");
            dt.Columns.Add("差距集合");

            DataRow dr = dt.NewRow();

            // Subtracting 1 counts the issues skipped between two hits, so gaps of 4 and 1 become
            // 3 and 0. With fewer than two matching rows there is no gap, and both stay empty.
            if (listB.Count > 0)
            {
                dr["最小差距"] = listB.Min()-1;
                dr["最大差距"] = listB.Max()-1;
            }

            // The latest issue comes from the whole table, not only the matching rows. The adapter
            // opens the connection closed above for this Fill and closes it again.
            string SqlText2 = "SELECT  max([编号]) FROM [规律]";


            OleDbDataAdapter AccessCommand5 = new OleDbDataAdapter(SqlText2, AccessConnection2);
            DataSet AccessDataSet5 = new DataSet();
            AccessCommand5.Fill(AccessDataSet5);
            string IssueNO = AccessDataSet5.Tables[0].Rows[0][0].ToString();

            // The current gap is the latest issue in the table minus the last matching issue, with
            // no minus 1. With a latest issue of 10 and a last hit at 8, the value is 2. With no
            // matching row it stays empty.
            if (listA.Count > 0)
            {
                dr["目前差距"] = int.Parse(IssueNO) - listA[listA.Count-1];
            }

          

            AccessConnection2.Close();

            String JuShuOmit = "";
            for (int j = 0; j < listB.Count; j++)
            {

                // Joins the skipped counts with spaces and a trailing space, so differences 4 and
                // 1 give "3 0 ".
                JuShuOmit = JuShuOmit + (listB[j]-1).ToString() + " ";
            }
            int sumss = 0;
            for (int m = 0; m < listB.Count; m++)
            {
                sumss = sumss + listB[m]-1;
            }
          // Mean of the skipped counts: 3 and 0 give 1.5. With no differences this is 0.0 / 0.0,
          // which is NaN in double arithmetic and is stored as its string.
          double  meanomit = (double)sumss / (double)listB.Count;
            dr["平均差距"] = meanomit.ToString();
            dr["差距集合"] = JuShuOmit;
            
            // The table always gets exactly this one row, even when nothing matched.
            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// Same steps and result layout as chajutongji, run against table 蓝规律 instead of 规律.
        /// </summary>
        public DataTable lanchajutongji(string guilvming, string tiaojian)
        {
            string AccessConnString2 = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source= " + path + ";" + "Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;";



            string SqlText1 = "SELECT [编号] FROM [蓝规律] where [" + guilvming.Replace("]", "]]") + "] like ? order by [编号] asc";


            OleDbConnection AccessConnection2 = new OleDbConnection(AccessConnString2);
            AccessConnection2.Open();
            OleDbDataAdapter AccessCommand2 = new OleDbDataAdapter(SqlText1, AccessConnection2);
            AccessCommand2.SelectCommand.Parameters.AddWithValue("?", tiaojian + "%");
            DataSet AccessDataSet2 = new DataSet();
            AccessCommand2.Fill(AccessDataSet2);
            AccessConnection2.Close();

            List<int> listA = new List<int>();
            for (int i = 0; i < AccessDataSet2.Tables[0].Rows.Count; i++)
            {

                int IssueNo = int.Parse(AccessDataSet2.Tables[0].Rows[i][0].ToString());
                listA.Add(IssueNo);
            }


            List<int> listB = new List<int>();

            for (int i = 1; i < listA.Count; i++)
            {

                listB.Add(listA[i] - listA[i-1]);
            }

            DataTable dt = new DataTable("www.lottery-tools.example");
            dt.Columns.Add("最小差距");
            dt.Columns.Add("最大差距");
            dt.Columns.Add("目前差距");
            dt.Columns.Add("平均差距");
            dt.Columns.Add("差距集合");

            DataRow dr = dt.NewRow();

            if (listB.Count > 0)
            {
                dr["最小差距"] = listB.Min()-1;
                dr["最大差距"] = listB.Max()-1;
            }

            string SqlText2 = "SELECT  max([编号]) FROM [蓝规律]";


            OleDbDataAdapter AccessCommand5 = new OleDbDataAdapter(SqlText2, AccessConnection2);
            DataSet AccessDataSet5 = new DataSet();
            AccessCommand5.Fill(AccessDataSet5);



            string IssueNO = AccessDataSet5.Tables[0].Rows[0][0].ToString();

            if (listA.Count > 0)
            {
                dr["目前差距"] = int.Parse(IssueNO) - listA[listA.Count-1];
            }

          

            AccessConnection2.Close();

            String JuShuOmit = "";
            for (int j = 0; j < listB.Count; j++)
            {

                JuShuOmit = JuShuOmit + (listB[j]-1).ToString() + " ";
            }
            int sumss = 0;
            for (int m = 0; m < listB.Count; m++)
            {
                sumss = sumss + listB[m]-1;
            }
          double  meanomit = (double)sumss / (double)listB.Count;
            dr["平均差距"] = meanomit.ToString();
            dr["差距集合"] = JuShuOmit;
            
            dt.Rows.Add(dr);

            return dt;
        }

    }
}
