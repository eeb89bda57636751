/*
 * Passes a set of string values to SQL Server stored procedures over a SqlConnection that the
 * caller supplies. InsertintoSSQWinner builds a stored-procedure command, adds one NVarChar input
 * parameter for each argument and runs the command once. deleteSSQWinner runs a second procedure
 * that takes no parameters. The class keeps no state, so the two methods can be called in any
 * order. Both need the connection to be open already.
 */
using System.Data.SqlClient;

namespace SSQWinner
{
    /// <summary>
    /// Neither method opens, closes or disposes the connection, so the caller controls its
    /// lifetime.
    /// </summary>
    class Database
    {
        /// <summary>
        /// Every argument is passed as a string, even where the value looks numeric, so formatting
        /// is left to the caller. The affected-row count from ExecuteNonQuery is discarded, and
        /// nothing is caught, so any SqlException reaches the caller.
        /// </summary>
        public void InsertintoSSQWinner(SqlConnection con,string 时间,string 期号,string 号码, string 红球大范围, string 红球小范围, string 前5期数,string 前5同期数,string 相同日期数, string 大乐透减3减4, string 七乐彩减3数, string 七乐彩减8大乐透减9, string 四组号, string 相似度5, string 十二红, string 质数, string 和值, string 外圈, string 偶奇比, string 区间比, string 总数和, string 断行, string 断列, string 合值杀6号, string 红杀, string 蓝杀, string 同尾, string 同出号次数最大, string 同出号次数最小, string 热号与冷号比, string 最大相同数, string 相同数为5的期数, string 自定义规律, string 出号跨度, string 出号尾号, string 出号不重复尾, string 前5同期数蓝, string 相同日期数篮, string 杀错号数杀蓝, string 前5期数红杀蓝, string 前5同期数红杀蓝, string 期号同尾杀蓝, string 时间同尾杀蓝, string 相同数为4的差距, string 相同数为3的差距, string 下期热号出号数, string 下期冷号出号数, string 下期热冷重复出号数
            )
        {
            // With CommandType.StoredProcedure, the text is read as a procedure name rather than
            // SQL. It must match the database object exactly, or execution throws SqlException.
            SqlCommand sc = new SqlCommand("InserintoSSQWinner", con);
            sc.CommandType = System.Data.CommandType.StoredProcedure;
            // p is reused for every parameter. Add returns the new SqlParameter, and Direction is
            // set on it. The name lookup on the next line returns that same object, so each value
            // lands on the parameter just created. Input is already the default direction.
            System.Data.SqlClient.SqlParameter p;
            // No size is given, so SqlClient infers each NVarChar length from the string value it
            // is sent with.
            p = sc.Parameters.Add("@时间", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            // A null argument is stored as C# null rather than DBNull.Value. SqlClient then sends
            // the parameter as not supplied, so the procedure's default applies, or the call fails
            // if the procedure has no default.
            sc.Parameters["@时间"].Value = 时间;
            p = sc.Parameters.Add("@期号", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@期号"].Value = 期号;
            p = sc.Parameters.Add("@号码", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@号码"].Value = 号码;
            p = sc.Parameters.Add("@红球大范围", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@红球大范围"].Value = 红球大范围;
            p = sc.Parameters.Add("@红球小范围", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@红球小范围"].Value = 红球小范围;
            p = sc.Parameters.Add("@前5期数", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@前5期数"].Value = 前5期数;
            p = sc.Parameters.Add("@前5同期数", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@前5同期数"].Value = 前5同期数;
            p = sc.Parameters.Add("@相同日期数", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@相同日期数"].Value = 相同日期数;
            p = sc.Parameters.Add("@大乐透减3减4", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@大乐透减3减4"].Value = 大乐透减3减4;
            p = sc.Parameters.Add("@七乐彩减3数", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@七乐彩减3数"].Value = 七乐彩减3数;
            p = sc.Parameters.Add("@七乐彩减8大乐透减9", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@七乐彩减8大乐透减9"].Value = 七乐彩减8大乐透减9;
            p = sc.Parameters.Add("@四组号", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@四组号"].Value = 四组号;
            p = sc.Parameters.Add("@相似度5", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@相似度5"].Value = 相似度5;
            // The C# argument is 十二红, but the procedure sees @12红. Only the SQL name matters for
            // binding, so renaming the C# argument does not affect the call.
            p = sc.Parameters.Add("@12红", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@12红"].Value = 十二红;
            p = sc.Parameters.Add("@质数", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@质数"].Value = 质数;
            p = sc.Parameters.Add("@和值", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@和值"].Value = 和值;
            p = sc.Parameters.Add("@外圈", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@外圈"].Value = 外圈;
            p = sc.Parameters.Add("@偶奇比", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@偶奇比"].Value = 偶奇比;
            p = sc.Parameters.Add("@区间比", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@区间比"].Value = 区间比;
            p = sc.Parameters.Add("@总数和", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@总数和"].Value = 总数和;
            p = sc.Parameters.Add("@断行", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@断行"].Value = 断行;
            p = sc.Parameters.Add("@断列", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@断列"].Value = 断列;
            p = sc.Parameters.Add("@合值杀6号", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@合值杀6号"].Value = 合值杀6号;
            p = sc.Parameters.Add("@红杀", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@红杀"].Value = 红杀;
            p = sc.Parameters.Add("@蓝杀", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@蓝杀"].Value = 蓝杀;
            p = sc.Parameters.Add("@同尾", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@同尾"].Value = 同尾;
            p = sc.Parameters.Add("@同出号次数最大", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@同出号次数最大"].Value = 同出号次数最大;
            p = sc.Parameters.Add("@同出号次数最小", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@同出号次数最小"].Value = 同出号次数最小;
            p = sc.Parameters.Add("@热号与冷号比", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@热号与冷号比"].Value = 热号与冷号比;
            p = sc.Parameters.Add("@最大相同数", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@最大相同数"].Value = 最大相同数;
            p = sc.Parameters.Add("@相同数为5的期数", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@相同数为5的期数"].Value = 相同数为5的期数;
            // From here on, parameters are added in a different order from the method signature,
            // with 自定义规律 and the four 出号 values last. Stored-procedure parameters are bound by
            // name, so this order does not change which value goes where. A new argument needs its
            // own Add block with the exact procedure parameter name.
            p = sc.Parameters.Add("@前5同期数蓝", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@前5同期数蓝"].Value = 前5同期数蓝;
            p = sc.Parameters.Add("@相同日期数篮", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@相同日期数篮"].Value = 相同日期数篮;
            p = sc.Parameters.Add("@杀错号数杀蓝", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@杀错号数杀蓝"].Value = 杀错号数杀蓝;
            p = sc.Parameters.Add("@前5期数红杀蓝", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@前5期数红杀蓝"].Value = 前5期数红杀蓝;
            p = sc.Parameters.Add("@前5同期数红杀蓝", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@前5同期数红杀蓝"].Value = 前5同期数红杀蓝;
            p = sc.Parameters.Add("@期号同尾杀蓝", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@期号同尾杀蓝"].Value = 期号同尾杀蓝;
            p = sc.Parameters.Add("@时间同尾杀蓝", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@时间同尾杀蓝"].Value = 时间同尾杀蓝;
            p = sc.Parameters.Add("@相同数为4的差距", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@相同数为4的差距"].Value = 相同数为4的差距;
            p = sc.Parameters.Add("@相同数为3的差距", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@相同数为3的差距"].Value = 相同数为3的差距;
            p = sc.Parameters.Add("@下期热号出号数", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@下期热号出号数"].Value = 下期热号出号数;
            p = sc.Parameters.Add("@下期冷号出号数", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@下期冷号出号数"].Value = 下期冷号出号数;
            p = sc.Parameters.Add("@下期热冷重复出号数", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@下期热冷重复出号数"].Value = 下期热冷重复出号数;
            p = sc.Parameters.Add("@自定义规律", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@自定义规律"].Value = 自定义规律;
            p = sc.Parameters.Add("@出号跨度", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@出号跨度"].Value = 出号跨度;
            p = sc.Parameters.Add("@出号尾号", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@出号尾号"].Value = 出号尾号;
            p = sc.Parameters.Add("@出号不重复尾", System.Data.SqlDbType.NVarChar);
            p.Direction = System.Data.ParameterDirection.Input;
            sc.Parameters["@出号不重复尾"].Value = 出号不重复尾;
            // The call runs synchronously. It throws InvalidOperationException if the connection
            // is not open.
            sc.ExecuteNonQuery();
            
        }
        /// <summary>
        /// Runs the parameterless procedure DeleteSSQWinner on the caller's open connection. What
        /// it removes is decided entirely by the procedure.
        /// </summary>
        public void deleteSSQWinner(SqlConnection con)
        {
            SqlCommand sc = new SqlCommand("DeleteSSQWinner", con);
            sc.CommandType = System.Data.CommandType.StoredProcedure;
            sc.ExecuteNonQuery();
        }  
    }
}
