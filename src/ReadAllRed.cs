/*
 * Reads rows from Access database files through the Jet OLE DB provider, with one method per query
 * shape. Each method builds its own connection string from the path it is given and runs one query
 * through an OleDbDataAdapter into a DataSet. It then copies the first table into a list, array or
 * string. The methods share no state, so they can be called in any order, and the file path is
 * passed on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SSQWinner
{
    class ReadAllRed
    {
        #region 双色球相关
        /// <summary>
        /// 得到查询结果中的所有整数数据
        /// </summary>
        public List<int> GetData(string path, string sql)
        {

            // Values are added row by row, left to right. A query with six columns therefore
            // yields six consecutive entries per row, and callers index the list by that stride.
            List<int> ab = new List<int>();

            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= "+path;  //Access对应的OLEDB连接字符串：前面是提供者，后面是数据库路径+文件名

            // The connection is not opened here, because OleDbDataAdapter.Fill opens a closed
            // connection for the fill and closes it again afterwards.
            OleDbCommand myCommand1 = new OleDbCommand(sql, new OleDbConnection(connectionString));  //连接Access数据库，执行SQL语句

            OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand1);    //创建适配器，对应OleDbCommand 

            DataSet set = new DataSet();    //创建数据集的实例
            adapter.Fill(set);    //使用适配器，往数据集中填充查询的数据集

            DataTable table = set.Tables[0];    //创建DataTable的实例


            //把所有的数据取到列表里
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    // Every cell must convert to an integer. A DBNull or non-numeric cell makes
                    // Convert.ToInt32 throw, and the call returns nothing.
                    ab.Add(Convert.ToInt32(table.Rows[i][j]));
                }
            }
            return ab;
        }

        /// <summary>
        /// 得到所有数据中的日期数据
        /// </summary>
        public List<string> GetDataDate(string path, string sql)
        {
            // Uses the same flattening as GetData, but each cell is kept as its ToString text. A
            // DBNull cell becomes an empty string, and a date value is formatted with the current
            // culture.
            List<string> ab = new List<string>();

            string connectionString =  "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= "+path;  //Access对应的OLEDB连接字符串：前面是提供者，后面是数据库路径+文件名
 
            OleDbCommand myCommand1 = new OleDbCommand(sql, new OleDbConnection(connectionString));  //连接Access数据库，执行SQL语句

            OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand1);    //创建适配器，对应OleDbCommand 

            DataSet set = new DataSet();    //创建数据集的实例
            adapter.Fill(set);    //使用适配器，往数据集中填充查询的数据集

            DataTable table = set.Tables[0];    //创建DataTable的实例


            //把所有的数据取到列表里
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    ab.Add(table.Rows[i][j].ToString());
                }
            }
            return ab;
        }

        /// <summary>
        /// 慎用：得到所有Access数据中的标黄数据
        /// </summary>
        public List<int> GetGuiLv(string path, string sql)
        {
            List<int> ab = new List<int>();
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";//Access对应的OLEDB连接字符串：前面是提供者，后面是数据库路径+文件名

            OleDbConnection conn = new OleDbConnection(connectionString);
            // Unlike the other readers this opens the connection itself, and closes it even when
            // Fill throws.
            conn.Open();
            OleDbDataAdapter myCommand1 = new OleDbDataAdapter(sql, conn);  //连接Access数据库，执行SQL语句

            DataSet set = new DataSet();    //创建数据集的实例
            try { myCommand1.Fill(set); }    //使用适配器，往数据集中填充查询的数据集
            finally { conn.Close(); }

            DataTable table = set.Tables[0];    //创建DataTable的实例

            //把所有的数据取到列表里
            for (int i = 0; i < set.Tables[0].Rows.Count; i++)
            {
                // Only the first column of each row is read. An empty cell, including DBNull, is
                // skipped and adds no entry, so the list can be shorter than the row count.
                string str = table.Rows[i][0].ToString();
                if (str.Length > 0)
                {
                    // The text is cut at the first '(' and the rest is parsed: "12(3)" gives 12,
                    // and text without '(' is parsed whole. A value starting with '(' leaves an
                    // empty prefix, which makes int.Parse throw.
                    str = str.Split('(')[0];
                    ab.Add(int.Parse(str));
                }
            }
            return ab;
        }

        public int[] DltGetRedAllNo(string path, string issue)
        {
            int[] no = new int[5];
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path;  //Access对应的OLEDB连接字符串：前面是提供者，后面是数据库路径+文件名

            // The OLE DB provider binds '?' placeholders by position, not by name, so the
            // parameter name added below is only a label.
            string sString = "select [红球1],[红球2],[红球3],[红球4],[红球5] from [DLT] where [期号]=?";    //查询的SQL语句

            OleDbCommand myCommand1 = new OleDbCommand(sString, new OleDbConnection(connectionString));  //连接Access数据库，执行SQL语句
            // A null issue is sent as an empty string rather than a null parameter value.
            myCommand1.Parameters.AddWithValue("@issue", issue ?? "");

            OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand1);    //创建适配器，对应OleDbCommand 

            DataSet set = new DataSet();    //创建数据集的实例
            adapter.Fill(set);    //使用适配器，往数据集中填充查询的数据集

            DataTable table = set.Tables[0];    //创建DataTable的实例
            // Only the first matching row is read. When no row matches, the result is five zeros.
            if (table.Rows.Count != 0)
            {
                for (int j = 0; j < 5; j++)
                {
                    no[j] = Convert.ToInt32(table.Rows[0][j]);
                }
            }
            else if (table.Rows.Count == 0)
            {
                no = new int[5];
            }
            return no;
        }

        public List<int[]> DltGetRedAllNo2(string path, string issue)
        {
            List<int[]> no = new List<int[]>();
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path;  //Access对应的OLEDB连接字符串：前面是提供者，后面是数据库路径+文件名

            // Returns one five-number array per row whose issue is below the given one. The query
            // has no ORDER BY, so the list order is whatever the provider returns.
            string sString = "select [红球1],[红球2],[红球3],[红球4],[红球5] from [DLT] where [期号]<?";    //查询的SQL语句

            OleDbCommand myCommand1 = new OleDbCommand(sString, new OleDbConnection(connectionString));  //连接Access数据库，执行SQL语句
            myCommand1.Parameters.AddWithValue("@issue", issue ?? "");

            OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand1);    //创建适配器，对应OleDbCommand 

            DataSet set = new DataSet();    //创建数据集的实例
            adapter.Fill(set);    //使用适配器，往数据集中填充查询的数据集

            DataTable table = set.Tables[0];    //创建DataTable的实例

            for (int i = 0; i < table.Rows.Count; i++)
            {
                int[] no1 = new int[5];
                for (int j = 0; j < 5; j++)
                {
                    no1[j] = Convert.ToInt32(table.Rows[i][j]);
                }
                no.Add(no1);
            }
            return no;
        }
        public string DltGetRedAllNo3(string path,int[] a)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path; //Access对应的OLEDB连接字符串：前面是提供者，后面是数据库路径+文件名

            string sString = "select [期号] from [DLT] where [红球1]=? and [红球2]=? and [红球3]=? and [红球4]=? and [红球5]=?";    //查询的SQL语句

            OleDbCommand myCommand1 = new OleDbCommand(sString, new OleDbConnection(connectionString));  //连接Access数据库，执行SQL语句
            // a must hold at least five values. They fill the five placeholders in order, each
            // sent as text, so a[0] is matched against the first column.
            for (int k = 0; k < 5; k++)
            {
                myCommand1.Parameters.AddWithValue("@red" + (k + 1), a[k].ToString());
            }

            OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand1);    //创建适配器，对应OleDbCommand 

            DataSet set = new DataSet();    //创建数据集的实例
            adapter.Fill(set);    //使用适配器，往数据集中填充查询的数据集

            DataTable table = set.Tables[0];    //创建DataTable的实例

            string issueStr = "";
            // Each matching issue is appended with a leading space: matches 101 and 205 give " 101
            // 205", and no match gives an empty string.
            for (int i = 0; i < table.Rows.Count;i++ )
            {
                issueStr += " " + table.Rows[i][0].ToString();
            }
            return issueStr;
        }
        #endregion

        #region 七乐彩相关
        public int[] QlcGetRedAllNo(string path, string issue)
        {
            // Performs the same lookup as DltGetRedAllNo against the QLC table, but with eight
            // columns: seven 红球 columns, then 特选号码 at index 7. No match returns eight zeros.
            int[] no = new int[8];
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path;  //Access对应的OLEDB连接字符串：前面是提供者，后面是数据库路径+文件名

            string sString = "select [红球1],[红球2],[红球3],[红球4],[红球5],[红球6],[红球7],[特选号码] from [QLC] where [期号]=?";    //查询的SQL语句

            OleDbCommand myCommand1 = new OleDbCommand(sString, new OleDbConnection(connectionString));  //连接Access数据库，执行SQL语句
            myCommand1.Parameters.AddWithValue("@issue", issue ?? "");

            OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand1);    //创建适配器，对应OleDbCommand 

            DataSet set = new DataSet();    //创建数据集的实例
            adapter.Fill(set);    //使用适配器，往数据集中填充查询的数据集

            DataTable table = set.Tables[0];    //创建DataTable的实例
            if (table.Rows.Count != 0)
            {
                for (int j = 0; j < 8; j++)
                {
                    no[j] = Convert.ToInt32(table.Rows[0][j]);
                }
            }
            else if (table.Rows.Count == 0)
            {
                no = new int[8];
            }
            return no;
        }

        #endregion

    }
}
