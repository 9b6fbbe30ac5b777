/*
 * Runs the data layer's queries over one OleDb connection per thread, opened lazily from a
 * connection string built from application settings and the web server's mapped database path.
 * Most methods wrap their SQL or procedure name in a new OleDbCommand on Connection and return
 * affected rows, a scalar, a reader or a filled DataTable. The families differ in what they do
 * with the connection afterwards: ExecuteCommand, GetScalar, GetReader, GetDataSet and GetTable
 * leave it open, and the ExecuteNonQuery, ExecuteScalar, ProcedureNonQuery and ProcedureScalar
 * methods close it. ExecuteReader and ProcedureReader close it when the returned reader is closed.
 * A closed connection is reopened by the next access to Connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using System.Web;

namespace ELTEFEN.DAL
{
  public static class DBHelper
    {
        /// <summary>
        /// Built once, when the class is first used: the SQLConnString setting, then the dbPath
        /// setting mapped to a physical path, then a closing semicolon. HttpContext.Current must be
        /// non-null at that moment, so the first use has to happen inside a web request. If this
        /// initializer throws, every later use of the class fails with TypeInitializationException.
        /// </summary>
        public static readonly string CONN_STRING_NON_DTC = string.Concat(ConfigurationManager.AppSettings["SQLConnString"].ToString(), HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["dbPath"]), ";");

        /// <summary>
        /// ThreadStatic gives each thread its own field, starting as null, so requests running on
        /// different threads never share a connection; a thread that serves many requests keeps
        /// reusing the same one.
        /// </summary>
        [ThreadStatic]
        private static OleDbConnection connection;
        /// <summary>
        /// 创建一个连接对象（每个线程一个，同时处理的请求不共用连接）
        /// </summary>
        public static OleDbConnection Connection
        {
            get
            {
                // The first use on a thread creates and opens the connection; later uses reopen it
                // if an earlier call closed it.
                if (connection == null)
                {
                    connection = new OleDbConnection(CONN_STRING_NON_DTC);
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Closed)
                {

                    // A connection closed by one of the closing methods below lands here and is
                    // reopened with the same connection string.
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Broken)
                {
                    // A broken connection is closed first because Open can only be called on a
                    // closed connection.
                    connection.Close();
                    connection.Open();
                }
                // Any other state, such as Open, is returned as it is.
                return connection;
            }
        }

        //-----------------------------------EDIT INSERT DELETE-------------
        /// <summary>
        /// 批处理OleDb语句
        /// </summary>
        /// <param name="safeOleDb">OleDb语句</param>
        /// <returns>返回收影响的行数</returns>
        public static int ExecuteCommand(string safeOleDb)
        {
            // The connection stays open after this call, ready for the next command on the same
            // thread.
            OleDbCommand cmd = new OleDbCommand(safeOleDb, Connection);
            // ExecuteNonQuery returns the affected row count for INSERT, UPDATE and DELETE.
            int res = cmd.ExecuteNonQuery();
            return res;
        }
        /// <summary>
        /// 批处理Access语句
        /// </summary>
        /// <param name="OleDb">Access语句</param>
        /// <param name="values">数据值</param>
        /// <returns>返回受影响的行数</returns>
        public static int ExecuteCommand(string OleDb, params OleDbParameter[] values)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            // OleDb binds these by position, so the array order must match the placeholder order
            // in the SQL; parameter names are not used for matching.
            cmd.Parameters.AddRange(values);
            return cmd.ExecuteNonQuery();
        }
        //-------------------------------------GETSCALAR-------------------- 
        /// <summary>
        /// 获取返回结果集的第一行第一列
        /// </summary>
        /// <param name="safeOleDb"></param>
        /// <returns></returns>
        public static int GetScalar(string safeOleDb)
        {
            OleDbCommand cmd = new OleDbCommand(safeOleDb, Connection);
            // Convert.ToInt32 turns a missing result (null) into 0, but it throws on DBNull or on
            // text that is not a number.
            int res = Convert.ToInt32(cmd.ExecuteScalar());
            return res;
        }
        /// <summary>
        /// 获取Order和OrderDetail的主键id
        /// </summary>
        /// <param name="values">多个参数</param>
        /// <returns>主键id</returns>
        public static int GetScalar(params OleDbParameter[] values)
        {
            // The connection is taken from Connection first, which opens it if needed, before the
            // text and type are set.
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = Connection;
            // The procedure name is fixed, so this overload always runs Pro_InsertOrder and
            // returns the first column of its first row as an int.
            cmd.CommandText = "Pro_InsertOrder";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddRange(values);
            
            int res = Convert.ToInt32(cmd.ExecuteScalar());
            return res;
        }
        /// <summary>
        /// 获取返回结果集的第一行第一列
        /// </summary>
        /// <param name="OleDb">OleDb语句</param>
        /// <param name="values">OleDb对象</param>
        /// <returns></returns>
        public static int GetScalar(string OleDb, params OleDbParameter[] values)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.Parameters.AddRange(values);
            
            int res = Convert.ToInt32(cmd.ExecuteScalar());
            return res;
        }
        //---------------------------------------GETREADER----------------
        /// <summary>
        ///  获取单向不可更改的数据流
        /// </summary>
        /// <param name="safeOleDb">OleDb语句</param>
        /// <returns></returns>
        public static OleDbDataReader GetReader(string safeOleDb)
        {
            OleDbCommand cmd = new OleDbCommand(safeOleDb, Connection);
            // The caller owns the reader and must close or dispose it; the connection is left
            // open.
            OleDbDataReader reader = cmd.ExecuteReader();
            return reader;
        }
        /// <summary>
        /// 获取单向不可更改的数据流
        /// </summary>
        /// <param name="OleDb">OleDb语句</param>
        /// <param name="values">数据值</param>
        /// <returns></returns>
        public static OleDbDataReader GetReader(string OleDb, params OleDbParameter[] values)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.Parameters.AddRange(values);
            OleDbDataReader reader = cmd.ExecuteReader();
            return reader;
        }

        //----------------------------GETDATASET-------------
        /// <summary>
        ///  脱机
        /// </summary>
        /// <param name="safeOleDb">OleDb语句</param>
        /// <returns></returns>
        public static DataTable GetDataSet(string safeOleDb)
        {
            DataSet set = new DataSet();
            OleDbCommand cmd = new OleDbCommand(safeOleDb, Connection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            // Fill leaves the connection open because it was already open when the adapter
            // received it.
            da.Fill(set);
            // Tables[0] is the first result set; a query that matches no rows still gives an empty
            // table.
            return set.Tables[0];
        }
        /// <summary>
        /// 脱机
        /// </summary>
        /// <param name="OleDb">OleDb语句</param>
        /// <param name="values">数据值</param>
        /// <returns></returns>
        public static DataTable GetDataSet(string OleDb, params OleDbParameter[] values)
        {
            // Same as GetDataSet above, with the parameters attached before Fill runs the command.
            DataSet set = new DataSet();
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.Parameters.AddRange(values);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(set);
            return set.Tables[0];
        }

        //----------------------------方法一二对单条OleDb和单条参数分别进行了重载
        /// <summary>
        ///  执行存储过程
        /// </summary>
        /// <param name="OleDb">存储过程名</param>
        /// <returns>返回指定的值</returns>
        public static int ProcedureNonQuery(string OleDb)
        {
            // CommandType.StoredProcedure makes the text a procedure name rather than SQL.
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            int res = cmd.ExecuteNonQuery();
            // Closing here means the next Connection access on this thread reopens the same object
            // instead of finding it open.
            Connection.Close();
            return res;
        }
        /// <summary>
        /// 执行OleDb语句
        /// </summary>
        /// <param name="OleDb">OleDb语句</param>
        /// <param name="param">OleDbParameter对象参数</param>
        /// <returns>返回受影响行数</returns>
        public static int ExecuteNonQuery(string OleDb, OleDbParameter param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.Parameters.Add(param);
            int res = cmd.ExecuteNonQuery();
            Connection.Close();
            return res;
        }
        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="OleDb">存储过程名</param>
        /// <param name="param">存储过程参数</param>
        /// <returns>返回受影响的行数</returns>
        public static int ProcedureNonQuery(string OleDb, OleDbParameter param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            // Only one parameter is attached; procedures that take more go through the array
            // overload below.
            cmd.Parameters.Add(param);
            int res = cmd.ExecuteNonQuery();
            Connection.Close();
            return res;
        }
        /// <summary>
        /// 执行OleDb语句
        /// </summary>
        /// <param name="OleDb">OleDb</param>
        /// <param name="param">OleDbParameter对象数组参数</param>
        /// <returns>返回受影响行数</returns>
        public static int ExecuteNonQuery(string OleDb, OleDbParameter[] param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.Parameters.AddRange(param);
            int res = cmd.ExecuteNonQuery();
            Connection.Close();
            return res;
        }
        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="OleDb">存储过程名</param>
        /// <param name="param">存储过程参数</param>
        /// <returns>返回受影响的行数</returns>
        public static int ProcedureNonQuery(string OleDb, OleDbParameter[] param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            // Parameters go in array order, which must match the order in which the procedure
            // declares them.
            cmd.Parameters.AddRange(param);
            int res = cmd.ExecuteNonQuery();
            Connection.Close();
            return res;
        }
        /// <summary>
        /// 执行OleDb语句
        /// </summary>
        /// <param name="OleDb">OleDb语句</param>
        /// <returns>返回OleDbDataReader只包含一个结果集</returns>
        public static OleDbDataReader ExecuteReader(string OleDb)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            // CommandBehavior.CloseConnection ties the thread's shared connection to the reader:
            // closing or disposing the reader closes the connection, and the next Connection
            // access reopens it.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// 调用存储过程
        /// </summary>
        /// <param name="OleDb">存储过程名</param>
        /// <returns>返回OleDbDataReader只包含一个结果集</returns>
        public static OleDbDataReader ProcedureReader(string OleDb)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            // Same as ExecuteReader, but runs OleDb as a procedure name.
            cmd.CommandType = CommandType.StoredProcedure;
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// 执行OleDb语句
        /// </summary>
        /// <param name="OleDb">OleDb语句</param>
        /// <param name="param">OleDbParameter 参数</param>
        /// <returns>返回OleDbDataReader只包含一个结果集</returns>
        public static OleDbDataReader ExecuteReader(string OleDb, OleDbParameter param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.Parameters.Add(param);
            // If ExecuteReader throws, no reader exists to close the connection, so it stays open
            // until a later call closes or reuses it.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// 调用存储过程
        /// </summary>
        /// <param name="OleDb">存储过程名</param>
        /// <param name="param">OleDbParameter 参数</param>
        /// <returns>返回OleDbDataReader只包含一个结果集</returns>
        public static OleDbDataReader ProcedureReader(string OleDb, OleDbParameter param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(param);
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// 执行OleDb语句
        /// </summary>
        /// <param name="OleDb">OleDb语句</param>
        /// <param name="param">OleDbParameter 数组参数</param>
        /// <returns>返回OleDbDataReader只包含一个结果集</returns>
        public static OleDbDataReader ExecuteReader(string OleDb, OleDbParameter[] param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.Parameters.AddRange(param);
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// 调用存储过程
        /// </summary>
        /// <param name="OleDb">存储过程名</param>
        /// <param name="param">OleDbParameter 数组参数</param>
        /// <returns>返回OleDbDataReader只包含一个结果集</returns>
        public static OleDbDataReader ProcedureReader(string OleDb, OleDbParameter[] param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddRange(param);
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// 执行OleDb语句
        /// </summary>
        /// <param name="OleDb">OleDb语句</param>
        /// <returns>返回结果集中第一行第一列的值第一列以外的列或行将被忽略</returns>
        public static object ExecuteScalar(string OleDb)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            // ExecuteScalar returns null when there are no rows and DBNull when the first value is
            // null; the raw object is passed back without conversion.
            object obj = cmd.ExecuteScalar();
            Connection.Close();
            return obj;
        }
        /// <summary>
        /// 调用存储过程
        /// </summary>
        /// <param name="OleDb">存储过程名</param>
        /// <returns>返回结果集中第一行第一列的值第一列以外的列或行将被忽略</returns>
        public static object ProcedureScalar(string OleDb)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            object obj = cmd.ExecuteScalar();
            // The connection is closed only after ExecuteScalar returns; if it throws, this line
            // is skipped and the connection stays open.
            Connection.Close();
            return obj;
        }
        /// <summary>
        /// 执行OleDb语句
        /// </summary>
        /// <param name="OleDb">OleDb语句</param>
        /// <param name="param">OleDbParameter对象参数</param>
        /// <returns>返回结果集中第一行第一列的值第一列以外的列或行将被忽略</returns>
        public static object ExecuteScalar(string OleDb, OleDbParameter param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.Parameters.Add(param);
            object obj = cmd.ExecuteScalar();
            Connection.Close();
            return obj;
        }
        /// <summary>
        /// 调用存储过程
        /// </summary>
        /// <param name="OleDb">存储过程名</param>
        /// <param name="param">OleDbParameter对象参数</param>
        /// <returns>返回结果集中第一行第一列的值第一列以外的列或行将被忽略</returns>
        public static object ProcedureScalar(string OleDb, OleDbParameter param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(param);
            object obj = cmd.ExecuteScalar();
            Connection.Close();
            return obj;
        }
        /// <summary>
        /// 执行OleDb语句
        /// </summary>
        /// <param name="OleDb"></param>
        /// <param name="param">OleDbParameter 数组参数</param>
        /// <returns>返回结果集中第一行第一列的值第一列以外的列或行将被忽略</returns>
        public static object ExecuteScalar(string OleDb, OleDbParameter[] param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.Parameters.AddRange(param);
            object obj = cmd.ExecuteScalar();
            Connection.Close();
            return obj;
        }
        /// <summary>
        /// 调用存储过程
        /// </summary>
        /// <param name="OleDb">存储过程名</param>
        /// <param name="param">OleDbParameter 数组参数</param>
        /// <returns>返回结果集中第一行第一列的值第一列以外的列或行将被忽略</returns>
        public static object ProcedureScalar(string OleDb, OleDbParameter[] param)
        {
            OleDbCommand cmd = new OleDbCommand(OleDb, Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddRange(param);
            object obj = cmd.ExecuteScalar();
            Connection.Close();
            return obj;
        }
        /// <summary>
        /// 单表查询OleDb查询语句
        /// </summary>
        /// <param name="OleDb">查询OleDb语句</param>
        /// <returns></returns>
        public static DataTable GetTable(string OleDb)
        {
            // The adapter receives the connection already open, so Fill leaves it open, as in
            // GetDataSet.
            OleDbDataAdapter da = new OleDbDataAdapter(OleDb, Connection);
            DataSet set = new DataSet();
            da.Fill(set);
            return set.Tables[0];
        }
    }
}
