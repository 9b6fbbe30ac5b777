/*
 * Runs SQL through one OleDbConnection per instance. The command-based methods open the connection
 * only when closed and close it in a finally block, while the adapter-based ones leave that to
 * Fill, so no call leaves it open. Parameterised overloads rely on OleDb binding ? marks by
 * position. DelLast is a separate static string helper.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace MirNet.UI
{
    public class DataProvider
    {
        #region 删除关键字
        /// <summary>
        /// Removes one trailing Str: DelLast("a,b,", ",") gives "a,b"; a string without that
        /// ending, or an empty one, comes back unchanged.
        /// </summary>
        public static string DelLast(string Strings, string Str)
        {
            string strRetu = "";
            if (Strings.Length == 0) return "";
            if (Strings.EndsWith(Str))
            {
                strRetu = Strings.Substring(0, Strings.Length - Str.Length);
            }
            else
            {
                strRetu = Strings;
            }
            return strRetu;
        }
        #endregion
        /// <summary>
        /// Only the string constructor assigns this; after the parameterless one it stays null.
        /// </summary>
        OleDbConnection Conn;

        public DataProvider()
        {
        }

        public DataProvider(string conString)
        {
            if (Conn == null)
            {
                Conn = new OleDbConnection(conString);
            }
        }


        /// <summary>
        /// 执行记录集,并返回影响行数
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql)
        {

            OleDbCommand cmd = new OleDbCommand(sql, Conn);
            // Opening only when closed lets a call run on an already open connection, yet the
            // finally closes it either way.
            if (Conn.State == ConnectionState.Closed) Conn.Open();
            int num;
            try
            {
                num = cmd.ExecuteNonQuery();
            }
            catch (Exception ez) {
                // The message becomes the provider's text followed directly by the SQL; the
                // original exception is not attached as InnerException.
                throw new Exception(ez.Message + cmd.CommandText);
            }
            finally
            {
                Conn.Close();
            }
            return num;
        }
        /// <summary>
        /// 执行带参数的语句,并返回影响行数
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql, params OleDbParameter[] parameters)
        {
            OleDbCommand cmd = new OleDbCommand(sql, Conn);
            // Parameters bind to ? marks in array order; their names are not used for matching.
            // Errors here propagate unchanged.
            cmd.Parameters.AddRange(parameters);
            if (Conn.State == ConnectionState.Closed) Conn.Open();
            int num;
            try
            {
                num = cmd.ExecuteNonQuery();
            }
            finally
            {
                Conn.Close();
            }
            return num;
        }
        /// <summary>
        /// 执行\检索语句，并返回首行首列
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public object ExecuteScalar(string sql)
        {
            OleDbCommand cmd = new OleDbCommand(sql, Conn);
            if (Conn.State == ConnectionState.Closed) Conn.Open();
            Object strRetur;
            try
            {
                // First column of the first row, null when no row comes back, DBNull for a NULL
                // value; DBNull.ToString gives an empty string.
                strRetur = cmd.ExecuteScalar();
            }
            finally
            {
                Conn.Close();
            }

            return strRetur;
        }
        /// <summary>
        /// 执行\检索语句，并返回DataRow结果集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataRow ExecuteDataRow(string sql)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter(sql, Conn);
            DataTable dt = new DataTable();
            // Fill opens a closed connection itself and restores its earlier state afterwards.
            adapter.Fill(dt);
            // Only the first row is returned; no rows gives null, which Login treats as a failed
            // sign-in.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 执行带参数的检索语句，并返回DataRow结果集
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataRow ExecuteDataRow(string sql, params OleDbParameter[] parameters)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter(sql, Conn);
            adapter.SelectCommand.Parameters.AddRange(parameters);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 执行\检索语句，并返回DataTable结果集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string sql)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter(sql, Conn);
            DataTable dt = new DataTable();
            // A query with no matching rows still returns a table with its columns, not null.
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 执行\检索语句，并返回DataSet结果集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSet(string sql)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter(sql, Conn);
            DataSet dataset = new DataSet();
            // Each result set becomes its own table, named Table, Table1 and so on.
            adapter.Fill(dataset);
            return dataset;
        }
    }
}
