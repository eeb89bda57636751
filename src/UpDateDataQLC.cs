/*
 * Downloads one page of draw results and pulls each draw's date, issue number, seven main numbers
 * and special number out of the HTML at fixed character offsets. It stores new draws in the QLC
 * table of an Access database through Jet OLE DB. Scanning stops at the first issue already in the
 * table, and the draws collected up to then are inserted in reverse of page order. The path field
 * must name the database file before any method is called, because each method builds its
 * connection string from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Net;
using System.Data.OleDb;
namespace SSQWinner
{
    class UpDateDataQLC
    {
        public List<int> IssueNoList;
        public string path;
        /// <summary>
        /// Returns false when the scan reached an issue already stored and true otherwise. Only
        /// draws read before that issue are inserted.
        /// </summary>
        public bool InsertQiLeCai(int page)
        {
            WebClient myClient = new WebClient();
            string content = myClient.DownloadString("http://www.chinafcw.com.cn/qlcWinInfo.do?method=list&menuType=1&currentPage=" + page);//获取源代码
            string regexString = "<tr class=\"ncolor\">";
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(regexString);
            System.Text.RegularExpressions.Match ma = reg.Match(content);

            string regexString2 = "issueNumber=";
            System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex(regexString2);
            System.Text.RegularExpressions.Match ma2 = reg2.Match(content);

                ////  状态
                string regexString3 = "status=no";
                System.Text.RegularExpressions.Regex reg3 = new System.Text.RegularExpressions.Regex(regexString3);
                System.Text.RegularExpressions.Match ma3 = reg3.Match(content);

                bool isCheck = true;
                List<string> data = new List<string>();
                List<string> qihao = new List<string>();
                List<string> haoma = new List<string>();
                List<string> lan = new List<string>();
                // Three separate match cursors walk the page. For each record the row marker
                // advances twice, the issue marker three times and the status marker three times,
                // so the HTML must keep markers in that ratio.
                while (ma.Success && (ma2.Success && ma3.Success))
                {
               
                    // The first status match of each record is skipped. The next one comes just
                    // before the main numbers, and the one after that comes just before the
                    // special number.
                    ma3 = ma3.NextMatch();

                    /// 日期
                    string date = content.Substring(ma.Index + regexString.Length + 43, 10);

                    /// 期号
                    string qihaoString = content.Substring(ma2.Index + regexString2.Length, 7);

                    /// 红球
                    string haomaString = content.Substring(ma3.Index + regexString3.Length + 5, 20);
                    // The 20 characters just taken fit seven two-digit numbers and six '|'
                    // separators (7×2+6=20), which InsertIntoQiLeCai splits apart again.
                    ma3 = ma3.NextMatch();
                    /// 蓝球
                    string lanString = content.Substring(ma3.Index + regexString3.Length + 5, 2);

                    
                    // The date is the 10 characters starting 43 past the end of the row marker,
                    // and the issue is the 7 characters right after the issue marker. A duplicate
                    // issue ends the scan without adding that draw.
                    if (!QiHaoChongFu(qihaoString))
                    {
                        data.Add(date);
                        qihao.Add(qihaoString);
                        haoma.Add(haomaString);
                        lan.Add(lanString);

                        ma=ma.NextMatch();
                        ma = ma.NextMatch();
                        ma2 = ma2.NextMatch();
                        ma2 = ma2.NextMatch();
                        ma2 = ma2.NextMatch();
                        ma3 = ma3.NextMatch();
                    }
                    else
                    {
                        isCheck = false;
                        break;
                    }
                }

                for (int i = 0; i < qihao.Count; i++)
                {
                    // The index Count - i - 1 walks the lists backwards, so the last draw read
                    // from the page is inserted first.
                    InsertIntoQiLeCai(data[data.Count - i - 1], qihao[qihao.Count - i - 1], haoma[haoma.Count - i - 1], lan[lan.Count - i - 1]);
                }
                return isCheck;
        }
        //插入七乐彩
        public void InsertIntoQiLeCai(string date, string issue, string hongqiu, string lanqiu)
        {
            // Expects at least seven '|'-separated parts; with fewer, reading number1[6] throws
            // IndexOutOfRangeException.
            string[] number1 = hongqiu.Split('|');

            string dbPath = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path;
            // OLE DB binds '?' parameters by position, so the AddWithValue calls below must follow
            // this column order.
            string strSql = "insert into [QLC]([期号],[红球1],[红球2],[红球3],[红球4],[红球5],[红球6],[红球7],[特选号码],[时间]) values(?,?,?,?,?,?,?,?,?,?)";

            //创建连接
            OleDbConnection conn = new OleDbConnection(dbPath);
            conn.Open();

            //执行命令
            OleDbCommand cmd = new OleDbCommand(strSql, conn);
            cmd.Parameters.AddWithValue("?", issue);
            cmd.Parameters.AddWithValue("?", number1[0]);
            cmd.Parameters.AddWithValue("?", number1[1]);
            cmd.Parameters.AddWithValue("?", number1[2]);
            cmd.Parameters.AddWithValue("?", number1[3]);
            cmd.Parameters.AddWithValue("?", number1[4]);
            cmd.Parameters.AddWithValue("?", number1[5]);
            cmd.Parameters.AddWithValue("?", number1[6]);
            cmd.Parameters.AddWithValue("?", lanqiu);
            cmd.Parameters.AddWithValue("?", date);
            cmd.ExecuteNonQuery();

            //关闭
            conn.Close();


        }
        //期号是否在数据库中
        public bool QiHaoChongFu(string issue)
        {
            string dbPath = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path;
            string sql = "select * from [QLC] where [期号]=?";
            OleDbConnection conn = new OleDbConnection(dbPath);
            conn.Open();
            OleDbDataAdapter oda = new OleDbDataAdapter(sql, conn);
            oda.SelectCommand.Parameters.AddWithValue("?", issue);
            System.Data.DataSet ds = new System.Data.DataSet();
            // The finally block closes the connection even if Fill throws.
            try { oda.Fill(ds); }
            finally { conn.Close(); }
            // Only exactly one matching row counts as a duplicate; zero rows, or two or more,
            // return false.
            if (ds.Tables[0].Rows.Count == 1)
            {
                return true;
            }
            return false;
        }
    }
}
