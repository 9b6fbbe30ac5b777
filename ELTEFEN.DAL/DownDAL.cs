/*
 * Reads and writes Downs rows, which are download entries with a name, time, URL, content, system,
 * hit count, file size and type id, through DBHelper on the thread's connection. Reads that build
 * Down objects resolve the stored dtype integer into a type object by calling
 * DTypeDAL.GetDTypebyId once per row, so a list of n rows costs n+1 queries. Writes take the type
 * id from Dtype.Dtid, so Dtype must be set before AddDown or ModifyDownbyId is called. Lists come
 * back newest first by did, and GetDownpage pages through them with nested TOP queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using ELTEFEN.MODEL;

namespace ELTEFEN.DAL
{
    public class DownDAL
    {
        /// <summary>
        /// 增加下载文件的下载次数
        /// </summary>
        /// <param name="hit">下载次数</param>
        /// <param name="id">下载文件的id</param>
        public static void sethit(int hit, int id)
        {
            // Sets dhit to the given value rather than adding to it, so the caller passes the
            // already increased total; an unknown id updates nothing, and no result is returned.
            string OleDb = "UPDATE Downs SET dhit=@dhit WHERE did = @did";
            // The order must match the placeholders: @dhit, then @did.
            OleDbParameter[] param = { 
                                               new OleDbParameter("@dhit", hit),
                                               new OleDbParameter("@did", id)
                                     };
            DBHelper.ExecuteCommand(OleDb, param);
        }

        //获取Down页面信息/////////////////////////
        /// <summary>
        /// 根据当前页码以及页面中条数的显示数，返回一个集合
        /// 用于显示分页数据
        /// </summary>
        /// <param name="currentIndex">当前页码</param>
        /// <param name="pageSize">一个页面显示数量</param>
        /// <returns>返回一个集合</returns>
        public static IList<Down> GetDownpage(int currentIndex, int pageSize)
        {
            string safeOleDb;
            
            // The product is 0 on page 1 (currentIndex 1), so the first page needs no skip
            // subquery; currentIndex counts from 1.
            if (pageSize * (currentIndex - 1) == 0)
            {
                safeOleDb = string.Format("select top {0} * from downs order by did desc", pageSize);
            }
            else
            {
                // Skips earlier pages by excluding the ids of the newest pageSize*(currentIndex-1)
                // rows. For pageSize 10 and currentIndex 3, the subquery takes the top 20 dids and
                // the outer query returns the next 10, the rows ranked 21 to 30 by did desc. A
                // last page with fewer rows returns a shorter list.
                safeOleDb = string.Format("SELECT TOP {0} * FROM downs WHERE did NOT IN(SELECT TOP {1} did FROM downs order by did desc) order by did desc", pageSize, pageSize * (currentIndex - 1));
            }
            return GetDownByOleDb(safeOleDb);
        }
        //Admin后台对DownDAL的操作//////////////
        /// <summary>
        /// 增
        /// </summary>
        /// <param name="down">要增加的对象</param>
        /// <returns>返回受影响行数</returns>
        public static int AddDown(Down down)
        {

            string safeOleDb = "INSERT INTO Downs( dname,daddtime,downurl,dcontent,dsystem,dhit,dfilesize,dtype)VALUES (@dname,@daddtime,@downurl,@dcontent,@dsystem,@dhit,@dfilesize,@dtype)";
            // Positional binding: this array follows the column order in VALUES, with the type
            // stored as its id.
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@dname", down.Dname),
                new OleDbParameter("@daddtime", down.Daddtime),
                new OleDbParameter("@downurl", down.Downurl),
                new OleDbParameter("@dcontent", down.Dcontent ),
                new OleDbParameter("@dsystem", down.Dsystem),
                new OleDbParameter("@dhit", down.Dhit),
                new OleDbParameter("@dfilesize", down.Dfilesize),
                new OleDbParameter("@dtype", down.Dtype.Dtid)

            };
            int res = DBHelper.ExecuteCommand(safeOleDb, param);

            
            return res;
        }
        /// <summary>
        /// 根据id修改下载文件
        /// </summary>
        /// <param name="down">要修改的对象</param>
        /// <returns>返回受影响行数</returns>
        public static int ModifyDownbyId(Down down)
        {
            string safeOleDb = "UPDATE Downs SET dname=@dname,daddtime=@daddtime,downurl=@downurl,dcontent=@dcontent,dsystem=@dsystem,dhit=@dhit,dfilesize=@dfilesize,dtype=@dtype WHERE did = @did";
            // Null text values become empty strings; @did stays last to match its place in the
            // WHERE clause.
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@dname", down.Dname ?? string.Empty),
                new OleDbParameter("@daddtime", down.Daddtime),
                new OleDbParameter("@downurl", down.Downurl ?? string.Empty),
                new OleDbParameter("@dcontent", down.Dcontent ?? string.Empty),
                new OleDbParameter("@dsystem", down.Dsystem ?? string.Empty),
                new OleDbParameter("@dhit", down.Dhit),
                new OleDbParameter("@dfilesize", down.Dfilesize ?? string.Empty),
                new OleDbParameter("@dtype", down.Dtype.Dtid),
                new OleDbParameter("@did", down.Did)
            };
            int res = DBHelper.ExecuteCommand(safeOleDb, param);

            return res;
        }
        /// <summary>
        /// 根据id删除一条下载信息
        /// </summary>
        /// <param name="down">要删除的对象</param>
        /// <returns>返回受影响行数</returns>
        public static int DeleteDownByid(Down down)
        {
            // A missing row deletes nothing and returns 0.
            string safeOleDb = string.Format("DELETE  FROM Downs where did = {0}", down.Did);
            int res = DBHelper.ExecuteCommand(safeOleDb);

            return res;
        }
        /// <summary>
        /// 根据id删除一条下载信息
        /// </summary>
        /// <param name="id">下载信息id</param>
        /// <returns>返回受影响行数</returns>
        public static int DeleteDownByid(int id)
        {
            string safeOleDb = string.Format("DELETE  FROM Downs where did = {0}", id);
            int res = DBHelper.ExecuteCommand(safeOleDb);

            return res;
        }
        /// <summary>
        /// 根据下载文件id获取一个下载文件
        /// </summary>
        /// <param name="id">下载文件id</param>
        /// <returns>返回实体</returns>
        public static Down GetDownbyId(int id)
        {
            string safeOleDb = string.Format("select * from Downs where did = {0}", id);
            int typeid = 0;
                using (OleDbDataReader reader = DBHelper.GetReader(safeOleDb))
                {
                    if (reader.Read())
                    {
                        Down down = new Down();
                        down.Did = Convert.ToInt32(reader["did"]);
                        down.Dname = Convert.ToString(reader["dname"]);
                        // Convert.ToDateTime throws on DBNull, and so does Convert.ToInt32 for
                        // dhit, so these columns must hold values; text columns turn DBNull into
                        // an empty string.
                        down.Daddtime = Convert.ToDateTime(reader["daddtime"]);
                        down.Downurl = Convert.ToString(reader["downurl"]);
                        down.Dcontent = Convert.ToString(reader["dcontent"]);
                        down.Dsystem = Convert.ToString(reader["dsystem"]);
                        down.Dhit = Convert.ToInt32(reader["dhit"]);
                        down.Dfilesize = Convert.ToString(reader["dfilesize"]);
                        typeid = Convert.ToInt32(reader["dtype"]);

                        // The reader is closed before the type lookup, which runs its own query on
                        // the same per-thread connection.
                        reader.Close();

                        down.Dtype = DTypeDAL.GetDTypebyId(typeid);
                        return down;
                    }
                    reader.Close();
                    return null;
                }
        }
        /// <summary>
        /// 获取所有下载信息集合
        /// </summary>
        /// <returns>不为空返回数据集合</returns>
        public static IList<Down> GetAllDown()
        {
            string safeOleDb = "select * from Downs order by did desc";

            return GetDownByOleDb(safeOleDb);
        }
        /// <summary>
        /// 根据下载文件的类型获取集合
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public static IList<Down> GetDownType(int typeid)
        {
            // typeid is an int, so the filter holds only a number; a type with no downloads gives
            // an empty list.
            string safeOleDb = string.Format("select * from Downs where dtype ={0} order by did desc", typeid);
            return GetDownByOleDb(safeOleDb);
        }
        /// <summary>
        /// 返回一个DataTable填充数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetALLDownDT()
        {
            // Unlike the list methods, this DataTable keeps dtype as the raw id, with no type
            // lookup.
            string safeOleDb = "select * from Downs order by did desc ";
            DataTable dt = DBHelper.GetDataSet(safeOleDb);
            return dt;
        }
        /// <summary>
        /// 根据给定的OleDb语句查询数据
        /// </summary>
        /// <param name="OleDb"></param>
        /// <returns></returns>
        private static IList<Down> GetDownByOleDb(string OleDb)
        {
            IList<Down> dlist = new List<Down>();
            int typeid = 0;
            // The table is filled completely before the loop, so the per-row DTypeDAL calls below
            // run without a reader still open on the connection.
            using (DataTable dt = DBHelper.GetDataSet(OleDb))
            {
                foreach (DataRow row in dt.Rows)
                {
                    Down down = new Down();
                    down.Did = Convert.ToInt32(row["did"]);
                    down.Dname = Convert.ToString(row["dname"]);
                    down.Daddtime = Convert.ToDateTime(row["daddtime"]);
                    down.Downurl = Convert.ToString(row["downurl"]);
                    down.Dcontent = Convert.ToString(row["dcontent"]);
                    down.Dsystem = Convert.ToString(row["dsystem"]);
                    down.Dhit = Convert.ToInt32(row["dhit"]);
                    down.Dfilesize = Convert.ToString(row["dfilesize"]);
                    typeid = Convert.ToInt32(row["dtype"]);
                    // One lookup query per row: 20 rows mean 20 type queries after the list query.
                    down.Dtype = DTypeDAL.GetDTypebyId(typeid);
                    dlist.Add(down);
                }
                return dlist;
            }
        }
    }
}
