/*
 * Maps the DownType table to DType objects through DBHelper. Inserts, updates and deletes hand SQL
 * to DBHelper.ExecuteCommand and return its result. A lookup by id reads one row through
 * DBHelper.GetReader, and the full list is built from the DataTable that DBHelper.GetDataSet
 * returns. The class is not static, but every member is static, so no instance state is shared.
 */
using ELTEFEN.MODEL;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace ELTEFEN.DAL
{
    /// <summary>
    /// 下载类型的数据库操作
    /// </summary>
    public class DTypeDAL
    {
        /// <summary>
        /// 添加下载类型
        /// </summary>
        /// <param name="dType">下载类型的实例</param>
        /// <returns>0表示添加失败，1表示添加成功</returns>
        public static int AddDType(DType dType)
        {
            string sql = "INSERT INTO DownType(dtName)" +
                        "VALUES (@dtName)";
            // OleDb binds parameters by position, so this single entry lines up with the only
            // placeholder in the INSERT.
            OleDbParameter[] paras = new OleDbParameter[]{
                new OleDbParameter("@dtName",dType.Dtname)
            };
            int res = DBHelper.ExecuteCommand(sql, paras);
            return res;
        }
        /// <summary>
        /// 修改下载类型的信息
        /// </summary>
        /// <param name="dType">下载类型的实例</param>
        /// <returns>0表示修改失败，1表示修改成功</returns>
        public static int ModifyDTypebyId(DType dType)
        {
            string sql = "update DownType set dtName=@dtName where dtid = @dtid";
            // dtName is set before the WHERE on dtid, so @dtName must stay ahead of @dtid in this
            // array.
            OleDbParameter[] paras = new OleDbParameter[]{
                new OleDbParameter("@dtName",dType.Dtname),
                new OleDbParameter("@dtid",dType.Dtid)
            };
            int res = DBHelper.ExecuteCommand(sql, paras);
            return res;
        }
        /// <summary>
        /// 根据下载类型实例，删除数据库中下载类型记录
        /// </summary>
        /// <param name="dType">下载类型参数对象</param>
        /// <returns>0否则删除失败，1则成功</returns>
        public static int DeleteDTypeByid(DType dType)
        {
            // Only Dtid is taken from the instance, so this matches DeleteDTypeByid(int) with the
            // same id.
            string sql = string.Format("DELETE  FROM DownType where dtid = {0}", dType.Dtid);
            int res = DBHelper.ExecuteCommand(sql);
            return res;
        }
        /// <summary>
        /// 不知道下载类型的类实例时，可根据Id来删除
        /// </summary>
        /// <param name="id">下载类型Id</param>
        /// <returns>0否则删除失败，1则成功</returns>
        public static int DeleteDTypeByid(int id)
        {
            string sql = string.Format("DELETE  FROM DownType where dtid = {0}", id);
            int res = DBHelper.ExecuteCommand(sql);
            return res;
        }
        /// <summary>
        /// 根据ID获取下载类型实例
        /// </summary>
        /// <param name="id">下载类型Id</param>
        /// <returns>实例化下载类型对象</returns>
        public static DType GetDTypebyId(int id)
        {
            string sql = string.Format("select * from DownType where dtid = {0}", id);
            // The using block disposes the reader on both branches, whether a row is found or not.
            using (OleDbDataReader reader = DBHelper.GetReader(sql))
            {
                // dtid is the key, so only the first row read is used.
                if (reader.Read())
                {
                    DType dType = new DType();
                    // Direct unboxing casts: a DBNull in dtid or dtName throws
                    // InvalidCastException.
                    dType.Dtid = (int)reader["dtid"];
                    dType.Dtname = (string)reader["dtName"];
                    return dType;
                }
                else
                {
                    reader.Close();
                    // No matching row returns null, so callers must check for it before using the
                    // result.
                    return null;
                }
            }
            
        }
        /// <summary>
        /// 展示下载类型的所有信息
        /// </summary>
        /// <returns>方法以DType列表的格式返回所有DType实体</returns>
        public static IList<DType> GetAllDType()
        {
            // Sorted by dtid descending, so the highest ids come first. An empty table yields an
            // empty list.
            string sql = "select * from DownType order by dtid desc";
            return GetDTypeByOleDb(sql);
        }
        /// <summary>
        /// 根据sql查询语句，返回下载类型列表
        /// </summary>
        /// <param name="OleDb">Sql数据库查询语句</param>
        /// <returns>返回下载类型列表</returns>
        private static IList<DType> GetDTypeByOleDb(string OleDb)
        {
            List<DType> dTypes = new List<DType>();
            // Rows are copied into new DType objects, so the list stays valid after the table is
            // disposed.
            using (DataTable dt = DBHelper.GetDataSet(OleDb))
            {
                foreach (DataRow row in dt.Rows)
                {
                    DType dType = new DType();
                    dType.Dtid = (int)row["dtid"];
                    dType.Dtname = (string)row["dtName"];
                    dTypes.Add(dType);
                }
            }
            return dTypes;
        }
    }
}
