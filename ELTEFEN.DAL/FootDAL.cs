/*
 * Reads and updates the site's single-row settings: title, keywords and description from row id 1
 * of the title table, and two text blocks from the foot table, with fid 1 for the bottom bar and
 * fid 2 for the QQ bar. Each getter reads one row with a fixed-id query and returns null when that
 * row is missing. Each setter updates its fixed row with positional parameters. Both text blocks
 * map to the same Foot type and differ only in which fid is queried.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using ELTEFEN.MODEL;

namespace ELTEFEN.DAL
{
    public static class FootDAL
    {
        public static string GetTitle()
        {
            string safeOleDb = "select title from title where id = 1";
            using (OleDbDataReader reader = DBHelper.GetReader(safeOleDb))
            {
                if (reader.Read())
                {
                    // Returning inside using still disposes the reader; a DBNull title comes back
                    // as an empty string, and a missing row gives null.
                    return Convert.ToString(reader["title"]);
                }
                reader.Close();
                return null;
            }
        }
        public static string GetKeyWords()
        {
            string safeOleDb = "select KeyWords from title where id = 1";
            using (OleDbDataReader reader = DBHelper.GetReader(safeOleDb))
            {
                if (reader.Read())
                {
                    return Convert.ToString(reader["KeyWords"]);
                }
                reader.Close();
                return null;
            }
        }
        /// <summary>
        /// Each getter opens its own reader, so reading all three settings costs three queries.
        /// </summary>
        public static string GetDescription()
        {
            string safeOleDb = "select Description from title where id = 1";
            using (OleDbDataReader reader = DBHelper.GetReader(safeOleDb))
            {
                if (reader.Read())
                {
                    return Convert.ToString(reader["Description"]);
                }
                reader.Close();
                return null;
            }
        }
        public static int UpdataTitle(string title, string KeyWords, string Description)
        {
            string safeOleDb = "update title set title = @title,KeyWords=@KeyWords,Description=@Description where id =1";
            // Positional binding: title, KeyWords and Description in that order, matching the SET
            // clause.
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@title", title),
                new OleDbParameter("@KeyWords", KeyWords ),
                new OleDbParameter("@Description", Description),

            };
            // Returns 0 if row id 1 does not exist; no row is inserted.
            int res = DBHelper.ExecuteCommand(safeOleDb, param);
            return res;
        }
        /// <summary>
        /// 获取底部bottom栏的数据
        /// </summary>
        /// <returns></returns>
        public static Foot GetFootText()
        {

            string safeOleDb = "select * from foot where fid = 1";
            using (OleDbDataReader reader = DBHelper.GetReader(safeOleDb))
            {
                if (reader.Read())
                {
                    Foot foot = new Foot();
                    // Only foottext is copied into the Foot.
                    foot.Text = Convert.ToString(reader["foottext"]);

                    return foot;
                }
                reader.Close();
                return null;
            }
        }
        /// <summary>
        /// 根据id修改底部bottom栏的数据
        /// </summary>
        /// <param name="foot"></param>
        /// <returns></returns>
        public static int ModifyFootText(Foot foot)
        {
            // Always targets fid 1; reading foot.Text throws if foot is null.
            string safeOleDb = "update foot set foottext = @foottext where fid =1";
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@foottext", foot.Text)
            };
            int res = DBHelper.ExecuteCommand(safeOleDb, param);

            return res;
        }
        /// <summary>
        /// 获取QQ栏的数据
        /// </summary>
        /// <returns></returns>
        public static Foot GetQQText()
        {

            // fid 2 holds the QQ bar text in the same foottext column as the bottom bar.
            string safeOleDb = "select * from foot where fid = 2";
            using (OleDbDataReader reader = DBHelper.GetReader(safeOleDb))
            {
                if (reader.Read())
                {
                    Foot foot = new Foot();
                    foot.Text = Convert.ToString(reader["foottext"]);
                    
                    return foot;
                }
                reader.Close();
                return null;
            }
        }
        /// <summary>
        /// 修改QQ栏的数据
        /// </summary>
        /// <param name="foot"></param>
        /// <returns></returns>
        public static int UpdataQQText(Foot foot)
        {
            // Same as ModifyFootText, but targets fid 2, the row that GetQQText reads.
            string safeOleDb = "update foot set foottext = @foottext where fid =2";
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@foottext", foot.Text)
            };
            int res = DBHelper.ExecuteCommand(safeOleDb, param);
            return res;
        }
    }
}
