/*
 * Forwards every Article call to the method of the same name in ArticleDAL and returns its result
 * unchanged, with no caching or checks. Lists come back as IList of Article, paged, by type or in
 * full, and GetALLArticlDT returns a DataTable instead.
 */
using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;
using System.Data;

namespace ELTEFEN.BLL
{
    public static class ArticleBLL
    {
        /// <summary>
        /// Takes typeid besides the paging values, and hands all three on unchanged.
        /// </summary>
        public static IList<Article> GetArticlebypage(int currentIndex, int pageSize,int typeid)
        {
            return ArticleDAL.GetArticlebypage(currentIndex,pageSize,typeid);
        }

        public static DataTable GetALLArticlDT()
        {
            return ArticleDAL.GetALLArticlDT();
        }

        public static int AddArticle(Article article)
        {
            return ArticleDAL.AddArticle(article);
        }

        public static int ModifyArticlebyId(Article article)
        {
            return ArticleDAL.ModifyArticlebyId(article);
        }

        public static int DeleteArticleByid(Article article)
        {
            return ArticleDAL.DeleteArticleByid(article);
        }

        /// <summary>
        /// Id-only delete overload, for callers that hold just the key rather than a loaded
        /// Article.
        /// </summary>
        public static int DeleteArticleByid(int id)
        {
            return ArticleDAL.DeleteArticleByid(id);
        }

        public static Article GetArticlebyId(int id)
        {
            return ArticleDAL.GetArticlebyId(id);
        }

        public static IList<Article> GetAllArticl()
        {
            return ArticleDAL.GetAllArticl();
        }

        /// <summary>
        /// Takes only a type id, with no paging values, unlike GetArticlebypage.
        /// </summary>
        public static IList<Article> GetArticlByType(int typeid)
        {
            return ArticleDAL.GetArticlByType(typeid);
        }
    }
}
