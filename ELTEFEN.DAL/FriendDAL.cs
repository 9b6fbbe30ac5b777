/*
 * Adds, edits, deletes and lists rows of the friend table, each a title, URL and image path keyed
 * by id, through DBHelper. Writes use positional parameters, and the delete formats the id into
 * the SQL. The list is read into a DataTable and mapped newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using ELTEFEN.MODEL;

namespace ELTEFEN.DAL
{
    public class FriendDAL
    {
        /// <summary>
        /// 增
        /// </summary>
        /// <param name="f">要增加的对象</param>
        /// <returns>返回受影响行数</returns>
        public static int AddF(Friend f)
        {

            // Square brackets quote image as a column name so that it is not read as an SQL
            // keyword.
            string safeOleDb = "INSERT INTO friend( title,url,[image])VALUES (@title,@url,@image)";
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@title", f.Title),
                new OleDbParameter("@url", f.Url),
                new OleDbParameter("@image", f.Img)
            };
            int res = DBHelper.ExecuteCommand(safeOleDb, param);

            return res;
        }
        /// <summary>
        /// 根据id修改友链
        /// </summary>
        /// <param name="f">要修改的对象</param>
        /// <returns>返回受影响行数</returns>
        public static int ModifyFriendbyId(Friend f)
        {
            string safeOleDb = "update Friend set title=@title,url=@url,[image]=@image where id = @id";
            // @id comes last because OleDb binds by position and the id placeholder is last, in
            // the WHERE clause.
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@title", f.Title),
                new OleDbParameter("@url", f.Url),
                new OleDbParameter("@image", f.Img),
                new OleDbParameter("@id", f.Id)
            };

            int res = DBHelper.ExecuteCommand(safeOleDb, param);
            return res;
        }
        /// <summary>
        /// 根据id删除一条友链
        /// </summary>
        /// <param name="f">要删除的对象</param>
        /// <returns>返回受影响行数</returns>
        public static int DeleteFriendByid(Friend f)
        {
            // An id with no row deletes nothing and returns 0.
            string safeOleDb = string.Format("DELETE  FROM Friend where id = {0}", f.Id);
            int res = DBHelper.ExecuteCommand(safeOleDb);

            return res;
        }
        /// <summary>
        /// 获取所有友联信息集合
        /// </summary>
        /// <returns>不为空返回数据集合</returns>
        public static IList<Friend> GetAllF()
        {
            string safeOleDb = "select * from friend order by id desc";

            IList<Friend> flist = new List<Friend>();
            // The using disposes the DataTable once the list is built; an empty table gives an
            // empty list, not null.
            using (DataTable dt = DBHelper.GetDataSet(safeOleDb))
            {
                foreach (DataRow row in dt.Rows)
                {
                    Friend f = new Friend();
                    f.Id = Convert.ToInt32(row["id"]);
                    f.Title = Convert.ToString(row["title"]);
                    f.Url = Convert.ToString(row["url"]);
                    // Convert.ToString turns a DBNull image into an empty string.
                    f.Img = Convert.ToString(row["image"]);

                    flist.Add(f);
                }
                return flist;
            }
        }
    }
}
