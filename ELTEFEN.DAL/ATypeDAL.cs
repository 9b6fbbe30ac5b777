/*
 * Maps the ArticleType table to AType objects through DBHelper. Inserts, updates and deletes go to
 * DBHelper.ExecuteCommand, and its result is returned unchanged. A single lookup reads one row
 * through DBHelper.GetReader, and the full list is filled from the DataTable that
 * DBHelper.GetDataSet returns. No state is kept between calls, so the methods can be called in any
 * order.
 */
using ELTEFEN.MODEL;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace ELTEFEN.DAL
{
    /// <summary>
    /// 文章类型的数据库操作
    /// </summary>
    public static class ATypeDAL
    {
        /// <summary>
        /// 添加文章类型
        /// </summary>
        /// <param name="atype">文章类型的实例</param>
        /// <returns>0表示添加失败，1表示添加成功</returns>
        public static int AddAType(AType atype)
        {
            string sql = "INSERT INTO ArticleType(tName)" +
                        "VALUES (@tName)";
            // OleDb binds parameters by position rather than by name, so each entry here must sit
            // in the same order as its placeholder in the SQL text.
            OleDbParameter[] paras = new OleDbParameter[]{
                new OleDbParameter("@tName",atype.AtName)
            };
            int res = DBHelper.ExecuteCommand(sql, paras);
            return res;
        }
        /// <summary>
        /// 修改文章类型的信息
        /// </summary>
        /// <param name="atype">文章类型的实例</param>
        /// <returns>0表示修改失败，1表示修改成功</returns>
        public static int ModifyATypebyId(AType atype)
        {
            string sql = "update ArticleType set tName=@tName where tid = @tid";
            // tName comes before tid in the statement, so @tName must stay first in the array even
            // though tid is the key being matched.
            OleDbParameter[] paras = new OleDbParameter[]{
                new OleDbParameter("@tName",atype.AtName),
                new OleDbParameter("@tid",atype.AtId)
            };
            int res = DBHelper.ExecuteCommand(sql, paras);
            return res;
        }
        /// <summary>
        /// 根据文章类型实例，删除数据库中文章类型记录
        /// </summary>
        /// <param name="atype">文章类型参数对象</param>
        /// <returns>0否则删除失败，1则成功</returns>
        public static int DeleteATypeByid(AType atype)
        {
            // Only AtId is read from the instance and the name is ignored, so this deletes the
            // same row as the int overload with that id.
            string sql = string.Format("DELETE  FROM ArticleType where tid = {0}", atype.AtId);
            int res = DBHelper.ExecuteCommand(sql);
            return res;
        }
        /// <summary>
        /// 不知道文章类型的类实例时，可根据Id来删除
        /// </summary>
        /// <param name="id">文章类型Id</param>
        /// <returns>0否则删除失败，1则成功</returns>
        public static int DeleteATypeByid(int id)
        {
            string sql = string.Format("DELETE  FROM ArticleType where tid = {0}", id);
            int res = DBHelper.ExecuteCommand(sql);
            return res;
        }
        /// <summary>
        /// 根据ID获取文章类型实例
        /// </summary>
        /// <param name="id">文章类型Id</param>
        /// <returns>实例化文章类型对象</returns>
        public static AType GetATypebyId(int id)
        {
            string sql = string.Format("select * from ArticleType where tid = {0}", id);
            using (OleDbDataReader reader = DBHelper.GetReader(sql))
            {
                // When no row matches, null is returned rather than an empty AType, so callers
                // such as ArticleDAL must handle a missing type.
                if (reader.Read())
                {
                    AType atype = new AType();
                    // These are direct unboxing casts, so a DBNull in tid or tName throws
                    // InvalidCastException.
                    atype.AtId = (int)reader["tid"];
                    atype.AtName = (string)reader["tName"];
                    reader.Close();
                    return atype;
                }
                else
                {
                    reader.Close();
                    return null;
                }
            }
            
        }
        /// <summary>
        /// 展示文章类型的所有信息
        /// </summary>
        /// <returns>方法以Atype列表的格式返回所有Atype实体</returns>
        public static IList<AType> GetAllAType()
        {
            // Sorted by tid descending, so the highest ids come first. An empty table gives an
            // empty list, not null.
            string sql= "select * from ArticleType order by tid desc";
            return GetATypeByOleDb(sql);
        }
        /// <summary>
        /// 根据sql查询语句，返回文章类型列表
        /// </summary>
        /// <param name="OleDb">Sql数据库查询语句</param>
        /// <returns>返回文章类型列表</returns>
        private static IList<AType> GetATypeByOleDb(string OleDb)
        {
            List<AType> atypes = new List<AType>();
            // Values are copied into new AType objects before the table is disposed at the end of
            // the using block, so the returned list does not depend on the table.
            using (DataTable dt = DBHelper.GetDataSet(OleDb))
            {
                

                foreach (DataRow row in dt.Rows)
                {
                    AType atype = new AType();
                    atype.AtId = (int)row["tid"];
                    atype.AtName = (string)row["tName"];
                    atypes.Add(atype);
                }
            }
            return atypes;
        }
    }
}
