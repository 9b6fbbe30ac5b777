/*
 * Reads and writes rows of the Affiche table, each a title and a URL keyed by afid, through
 * DBHelper on the current thread's connection. Inserts and updates use positional OleDb
 * parameters, while deletes and single-row lookups format the integer id straight into the SQL.
 * The object lists share GetAfficheByOleDb, which fills a DataTable first and then maps each row;
 * GetAffichebyId maps from a reader instead. All three list queries order by afid desc, so the
 * newest entries come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using ELTEFEN.MODEL;

namespace ELTEFEN.DAL
{
    public class AfficheDAL
    {
        /// <summary>
        /// 增
        /// </summary>
        /// <param name="affiche">要增加的对象</param>
        /// <returns>返回受影响行数</returns>
        public static int AddAffiche(Affiche affiche)
        {

            string safeOleDb = "INSERT INTO Affiche( afTitle,afurl)VALUES (@afTitle,@afurl)";
            // Positional binding: keep this array in the same order as the VALUES placeholders.
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@afTitle", affiche.AfTitle),
                new OleDbParameter("@afurl", affiche.Afurl)

            };
            int res = DBHelper.ExecuteCommand(safeOleDb, param);

           
            return res;
        }
        /// <summary>
        /// 根据id修改公告
        /// </summary>
        /// <param name="affiche">要修改的对象</param>
        /// <returns>返回受影响行数</returns>
        public static int ModifyAffichebyId(Affiche affiche)
        {
            string safeOleDb = "UPDATE [Affiche] SET [afTitle] = @afTitle, [afurl] = @afurl WHERE [afid] = @afid";
            // Nulls become empty strings so every parameter carries a value; @afid comes last
            // because it is the last placeholder and OleDb binds by position.
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@afTitle", affiche.AfTitle ?? string.Empty),
                new OleDbParameter("@afurl", affiche.Afurl ?? string.Empty),
                new OleDbParameter("@afid", affiche.AfId)
            };
            int res = DBHelper.ExecuteCommand(safeOleDb, param);
            return res;
        }
        /// <summary>
        /// 根据id删除一条公告
        /// </summary>
        /// <param name="affiche">要删除的对象</param>
        /// <returns>返回受影响行数</returns>
        public static int DeleteAfficheByid(Affiche affiche)
        {
            // AfId is an int, so only a number is formatted into the SQL; an id with no row gives
            // 0 affected rows.
            string safeOleDb = string.Format("DELETE  FROM Affiche where afid = {0}", affiche.AfId);
            int res = DBHelper.ExecuteCommand(safeOleDb);

            return res;
        }
        /// <summary>
        /// 根据id删除一条公告
        /// </summary>
        /// <param name="id">要删除的公告id</param>
        /// <returns>返回受影响行数</returns>
        public static int DeleteAfficheByid(int id)
        {
            string safeOleDb = string.Format("DELETE  FROM Affiche where afid = {0}", id);
            int res = DBHelper.ExecuteCommand(safeOleDb);

            return res;
        }
        /// <summary>
        /// 根据获取一条公告公告
        /// </summary>
        /// <param name="id">公告所属id</param>
        /// <returns>不为空返回实体</returns>
        public static Affiche GetAffichebyId(int id)
        {
            string safeOleDb = string.Format("select * from Affiche where afid = {0}", id);
                // The using block disposes the reader on the early return as well as on the null
                // path.
                using (OleDbDataReader reader = DBHelper.GetReader(safeOleDb))
                {
                    if (reader.Read())
                    {
                        Affiche affiche = new Affiche();
                        // This direct cast needs the column to come back as Int32; a DBNull or
                        // another numeric type throws InvalidCastException here, unlike the
                        // Convert.ToString calls below, which turn DBNull into an empty string.
                        affiche.AfId= (int)reader["afId"];
                        affiche.AfTitle = Convert.ToString(reader["afTitle"]);
                        affiche.Afurl = Convert.ToString(reader["afurl"]);

                        return affiche;
                    }
                    reader.Close();
                    return null;
                }
        }
        /// <summary>
        /// 获取所有公告集合
        /// </summary>
        /// <returns>不为空返回数据集合</returns>
        public static IList<Affiche> GetAllAffiche()
        {
            string safeOleDb = "select * from Affiche order by afid desc";

            return GetAfficheByOleDb(safeOleDb);
        }
        /// <summary>
        /// 获取最新6条公告
        /// </summary>
        /// <returns>不为空返回数据集合</returns>
        public static IList<Affiche> GetTop6Affiche()
        {
            // TOP 6 with order by afid desc gives the six highest ids; a table with fewer rows
            // just gives a shorter list.
            string safeOleDb = "select top 6 * from Affiche order by afid desc";

            return GetAfficheByOleDb(safeOleDb);
        }
        /// <summary>
        /// 返回一个DataTable填充数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetALLAfficheDT()
        {
            string safeOleDb = "select * from Affiche order by afid desc ";
            DataTable dt = DBHelper.GetDataSet(safeOleDb);
            return dt;
        }
        /// <summary>
        /// 根据给定的OleDb语句查询数据
        /// </summary>
        /// <param name="OleDb"></param>
        /// <returns></returns>
        private static IList<Affiche> GetAfficheByOleDb(string OleDb)
        {
            IList<Affiche> alist = new List<Affiche>();
            // The DataTable is filled completely before the loop, so no reader stays open on the
            // shared connection while rows are mapped; an empty result gives an empty list, never
            // null.
            using (DataTable dt = DBHelper.GetDataSet(OleDb))
            {
                foreach (DataRow row in dt.Rows)
                {
                    Affiche affiche = new Affiche();
                    affiche.AfId = (int)row["afId"];
                    affiche.AfTitle = Convert.ToString(row["afTitle"]);
                    affiche.Afurl = Convert.ToString(row["afurl"]);

                    alist.Add(affiche);
                }
                return alist;
            }
        }
    }
}
