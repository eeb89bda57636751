/*
 * Reads and writes two database tables, [规律] and [蓝规律], both looked up by [期号], through
 * short-lived OLE DB connections. Each method builds its connection string from the public path
 * field, opens a connection, runs its queries and closes it, so path must be set before any call.
 * The insert methods run caller-supplied SQL unless the given issue already appears exactly once.
 * The index methods find the newest stored issue inside a caller's list, and the select methods
 * return filled tables that stay readable after the connection is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
namespace SSQWinner
{
    class GuiLv
    {
        /// <summary>
        /// Database file path placed into every connection string; it has no initial value, so it
        /// must be assigned before any method runs.
        /// </summary>
        public string path;

      
        public void InsertIntoGuiLv(string issue,string sql)
        {
            //给出连接数据库字符串，Password为设置的数据库连接密码
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " +
            path + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            //创建OLEDB连接对象
            OleDbConnection conn = new OleDbConnection(connectionString);
            //打开数据库连接
            conn.Open();
            // The issue is bound as a parameter, and a null issue is sent as DBNull rather than as
            // a C# null.
            OleDbDataAdapter odda = new OleDbDataAdapter("select * from [规律] where [期号]=?", conn);
            odda.SelectCommand.Parameters.AddWithValue("?", issue ?? (object)DBNull.Value);
            DataSet ds = new DataSet(); odda.Fill(ds);
            // Exactly one matching row means the issue is already stored and the insert is
            // skipped; zero rows, or more than one, let the caller's SQL run unchanged.
            if (ds.Tables[0].Rows.Count == 1)
            {
                conn.Close();
            }
            else
            {
                //给出SQL语句，并创建OLEDB命令对象
                OleDbCommand _Command = new OleDbCommand(sql, conn);
                //执行SQL语句
                _Command.ExecuteNonQuery();
                //关闭数据库连接
                conn.Close();
            }
        }

        /// <summary>
        /// Same check-then-run sequence as InsertIntoGuiLv, but against [蓝规律].
        /// </summary>
        public void InsertIntoLanGuiLv(string issue, string sql)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " +
            path + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();
            OleDbDataAdapter odda = new OleDbDataAdapter("select * from [蓝规律] where [期号]=?", conn);
            odda.SelectCommand.Parameters.AddWithValue("?", issue ?? (object)DBNull.Value);
            DataSet ds = new DataSet(); odda.Fill(ds);
            if (ds.Tables[0].Rows.Count == 1)
            {
                conn.Close();
            }
            else
            {
                OleDbCommand _Command = new OleDbCommand(sql, conn);
                _Command.ExecuteNonQuery();
                conn.Close();
            }

        }

        public int  GetIssueIndex(List<int> list)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " +
              path + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();
            // Only the largest stored [期号] is read, and the connection is closed before the list
            // search because no further query follows.
            OleDbDataAdapter odda = new OleDbDataAdapter("select top 1 [期号] from [规律] order by [期号] desc", conn);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            conn.Close();
            int k = 0;
            if (ds.Tables[0].Rows.Count != 0)
            {
                // The stored value is parsed with int.Parse, so a non-numeric issue throws.
                int issue = int.Parse(ds.Tables[0].Rows[0][0].ToString());

                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] == issue)
                    {
                        k = i;
                        break;
                    }
                }
            }

            // Returns the first position of the newest issue in list; an empty table or an issue
            // missing from list also yields 0, which cannot be told apart from a match at position
            // 0. For example, newest issue 2005 with list {2001,2003,2005} gives 2.
            return k;

        }
        /// <summary>
        /// Mirror of GetIssueIndex that reads the newest issue from [蓝规律].
        /// </summary>
        public int GetIssueLanIndex(List<int> list)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " +
              path + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();
            OleDbDataAdapter odda = new OleDbDataAdapter("select top 1 [期号] from [蓝规律] order by [期号] desc", conn);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            conn.Close();
            int k = 0;
            if (ds.Tables[0].Rows.Count != 0)
            {
                int issue = int.Parse(ds.Tables[0].Rows[0][0].ToString());

                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] == issue)
                    {
                        k = i;
                        break;
                    }
                }
            }
            return k;
        }
        public DataTable SelectGuiLv()
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " +
              path + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            //创建OLEDB连接对象
            OleDbConnection conn = new OleDbConnection(connectionString);
            //打开数据库连接
            conn.Open();
            // Rows come back sorted by [期号] ascending, lowest issue first.
            OleDbDataAdapter odda = new OleDbDataAdapter("select * from [规律] order by [期号] asc", conn);
            DataSet ds = new DataSet(); odda.Fill(ds);
            conn.Close();
            return ds.Tables[0];
        }
        public DataTable SelectGuiLvLan()
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " +
              path + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();
            OleDbDataAdapter odda = new OleDbDataAdapter("select * from [蓝规律] order by [期号] asc", conn);
            DataSet ds = new DataSet(); 
            odda.Fill(ds);
            conn.Close();

            return ds.Tables[0];
        }
        public DataTable MySelectGuiLv(string sql)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " +
            path + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();
            // Runs whatever query text it is given and returns the first table that the query
            // fills.
            OleDbDataAdapter odda = new OleDbDataAdapter(sql, conn);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            conn.Close();
            return ds.Tables[0];
        }
    }
}
