/*
 * Reads and writes the articles table as Article objects and resolves each article's type through
 * ATypeDAL. Writes pass parameter arrays or formatted SQL to DBHelper.ExecuteCommand. A single
 * read uses DBHelper.GetReader. The list reads all go through GetArticleByOleDb, which turns a
 * DataTable into Articles. The paged, full, per-type and DataTable queries all sort by aid
 * descending, so the highest aid comes first in each.
 */
using ELTEFEN.MODEL;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace ELTEFEN.DAL
{
    /// <summary>
    /// 文章
    /// </summary>
    public static class ArticleDAL
    {
        /// <summary>
        /// 分页显示文章，每页显示pageSize条
        /// </summary>
        /// <param name="currentIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public static IList<Article> GetArticlebypage(int currentIndex, int pageSize, int typeid)
        {
            string sql;
            // Page one is chosen when pageSize * (currentIndex - 1) is 0 and takes the newest
            // pageSize rows of the given type.
            if (pageSize * (currentIndex - 1) == 0)
            {
                sql = string.Format("select top {0} * from articles where atype = {1} order by aid desc", pageSize, typeid);

            }
            else
            {
                // Later pages skip the top pageSize * (currentIndex - 1) aids of this type and
                // take the next pageSize. For example, currentIndex 3 and pageSize 10 exclude the
                // 20 highest aids and return the rows ranked 21 to 30. The atype filter is
                // repeated in the subquery and the outer query so that skipped and returned rows
                // come from the same type.
                sql = string.Format("SELECT TOP {0} * FROM articles WHERE aid NOT IN(SELECT TOP {1} aid FROM articles where atype={2} order by aid desc) and atype={2} order by aid desc", pageSize, pageSize * (currentIndex - 1), typeid);

            }            
            return GetArticleByOleDb(sql);
        }
        /// <summary>
        /// 添加一个Article
        /// </summary>
        /// <param name="article"></param>
        /// <returns></returns>
        public static int AddArticle(Article article)
        {
            string sql = "INSERT INTO Articles( aType,aTitle,aPublisher,aContent,aAddDate,aDaodu)" +
                "VALUES (@aType,@aTitle,@aPublisher,@aContent,@aAddDate,@aDaodu)";
            // OleDb binds these parameters by position, so their order must match the column list
            // of the INSERT. The type is stored only by its id, so article.AType must not be null
            // here.
            OleDbParameter[] paras = new OleDbParameter[]{
                new OleDbParameter("@aType",article.AType.AtId),
                new OleDbParameter("@aTitle",article.ATitle),
                new OleDbParameter("@aPublisher",article.APublisher), 
                new OleDbParameter("@aContent",article.AContent),
                new OleDbParameter("@aAddDate",article.AAddDate), 
                new OleDbParameter("@aDaodu",article.ADaodu)
            };
            int res = DBHelper.ExecuteCommand(sql, paras);
            return res;
        }
        /// <summary>
        /// 根据Id修改Article
        /// </summary>
        /// <param name="article"></param>
        /// <returns></returns>
        public static int ModifyArticlebyId(Article article)
        {
            string sql = "UPDATE articles SET aType=@aType,aTitle=@aTitle,aPublisher=@aPublisher,aContent=@aContent,aAddDate=@aAddDate,aDaodu=@aDaodu WHERE aid = @aid";
            // @aid is last because the WHERE clause follows every SET column. Moving it would
            // shift every value onto the wrong column.
            OleDbParameter[] paras = new OleDbParameter[]{
                new OleDbParameter("@aType",article.AType.AtId),
                new OleDbParameter("@aTitle",article.ATitle),
                new OleDbParameter("@aPublisher",article.APublisher),
                new OleDbParameter("@aContent",article.AContent),
                new OleDbParameter("@aAddDate",article.AAddDate),
                new OleDbParameter("@aDaodu",article.ADaodu),
                new OleDbParameter("@aid",article.AId)
            };
            int res = DBHelper.ExecuteCommand(sql, paras);
            return res;
        }
        /// <summary>
        /// 根据Article实例，删除数据库中Article记录
        /// </summary>
        /// <param name="article">Article参数对象</param>
        /// <returns>0否则删除失败，1则成功</returns>
        public static int DeleteArticleByid(Article article)
        {
            // Only AId is used, so this behaves the same as DeleteArticleByid(int) with that id.
            string sql = string.Format("DELETE  FROM Articles where aid = {0}", article.AId);
            int res = DBHelper.ExecuteCommand(sql);
            return res;
        }
        /// <summary>
        /// 根据ID来删除，当无法获取实例时调用该方法
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int DeleteArticleByid(int id)
        {
            string sql = string.Format("DELETE  FROM Articles where aid = {0}", id);
            int res = DBHelper.ExecuteCommand(sql);
            return res;
        }
        /// <summary>
        /// 根据ID获取Article来实例
        /// </summary>
        /// <param name="id">ArticleId参数</param>
        /// <returns>实例化Article对象</returns>
        public static Article GetArticlebyId(int id)
        {
            string sql = string.Format("select * from articles where aid = {0}", id);
            // The type id is held outside the reader so that the type lookup can run after the
            // reader has been closed.
            int atype = 0;
            using (OleDbDataReader reader = DBHelper.GetReader(sql))
            {
                if (reader.Read())
                {
                    Article article = new Article();
                    article.AId = (int)reader["aId"];
                    atype = (int)reader["aType"];
                    article.ATitle = (string)reader["aTitle"];
                    article.APublisher = (string)reader["aPublisher"];
                    article.AContent = (string)reader["aContent"];
                    // aAddDate is read as a string, unlike ProductDAL, which reads its date column
                    // as DateTime.
                    article.AAddDate = (string)reader["aAddDate"];
                    article.ADaodu = (string)reader["aDaodu"];
                    // The reader is closed before ATypeDAL.GetATypebyId opens its own reader, so
                    // the two are not open at the same time.
                    reader.Close();
                    // If no ArticleType row has this id, AType is left null on an otherwise
                    // complete article.
                    article.AType = ATypeDAL.GetATypebyId(atype);
                    return article;
                }
                else
                {
                    reader.Close();
                    // A missing aid gives null rather than an empty Article.
                    return null;
                }
            }
            
        }
        /// <summary>
        /// 获取所有文本实体
        /// </summary>
        /// <returns>返回所有文本实体</returns>
        public static IList<Article> GetAllArticl()
        {
            string sql= "select * from articles order by aid desc";
            return GetArticleByOleDb(sql);
        }
        /// <summary>
        /// 根据文本类型获取文本列表
        /// </summary>
        /// <param name="typeid">类型编号</param>
        /// <returns></returns>
        public static IList<Article> GetArticlByType(int typeid)
        {
            // This uses the same filter and ordering as GetArticlebypage, so page N of that method
            // is a slice of this list for the same typeid.
            string sql = string.Format("select * from articles where atype ={0} order by aid desc",typeid);
            return GetArticleByOleDb(sql);
        }
        /// <summary>
        /// 获取所有的关于文本的DataTable
        /// </summary>
        /// <returns></returns>
        public static DataTable GetALLArticlDT()
        {
            string sql = "select * from articles order by aid desc ";
            // Returns the raw table with the database's own column names. Unlike the list methods,
            // it does not resolve aType to an AType.
            DataTable dt = DBHelper.GetDataSet(sql);
            return dt;
        }

        /// <summary>
        /// 根据sql查询语句，返回Article列表
        /// </summary>
        /// <param name="OleDb">Sql数据库查询语句</param>
        /// <returns>返回Article列表</returns>
        private static IList<Article> GetArticleByOleDb(string OleDb)
        {
            List<Article> articles = new List<Article>();
            int atype=0;
            using (DataTable dt = DBHelper.GetDataSet(OleDb))
            {
                foreach (DataRow row in dt.Rows)
                {
                    Article article = new Article();
                    article.AId = (int)row["aId"];
                    // aType holds the type's id, which is turned into an AType object below.
                    atype = (int)row["aType"];
                    article.ATitle = (string)row["aTitle"];
                    article.APublisher = (string)row["aPublisher"];
                    article.AContent = (string)row["aContent"];
                    article.AAddDate = (string)row["aAddDate"];
                    article.ADaodu = (string)row["aDaodu"];
                    // Each row runs one more query through ATypeDAL.GetATypebyId, so a list of n
                    // articles costs n + 1 queries.
                    article.AType = ATypeDAL.GetATypebyId(atype);
                    articles.Add(article);
                }
                // Returning inside the using still disposes the table. The list stays usable
                // because each Article holds copied values.
                return articles;
            }
        }
    }
}
