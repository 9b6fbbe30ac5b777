/*
 * Serializable article entity that holds its type as a whole AType object rather than an id, so
 * callers reach the type name through the AType property. Its text fields, including the publish
 * date, are plain strings that start empty. The type reference stays null until it is assigned.
 */
using System;

namespace ELTEFEN.MODEL
{
	/// <summary>
	///文章表实体类
	/// </summary>
	[Serializable]
    public class Article
	{
        private int aId;//文章编号
        /// <summary>
        /// Null until set, so any code that reads AType.AtName needs this assigned first.
        /// </summary>
        private AType aType;//文章类型
        private string aTitle = string.Empty;//文章标题
        private string aPublisher = string.Empty;//发布人
        private string aContent = string.Empty;//文章内容
        /// <summary>
        /// Kept as text rather than DateTime, so no date format is enforced here.
        /// </summary>
        private string aAddDate = string.Empty;//发布时间
        private string aDaodu = string.Empty;
        private string aImage = string.Empty;

        public Article()
        { }

        #region Model

        public int AId
        {
            get { return aId; }
            set { aId = value; }
        }
        public AType AType
        {
            get { return aType; }
            set { aType = value; }
        }
        public string ATitle
        {
            get { return aTitle; }
            set { aTitle = value; }
        }
        public string APublisher
        {
            get { return aPublisher; }
            set { aPublisher = value; }
        }
        public string AContent
        {
            get { return aContent; }
            set { aContent = value; }
        }
        public string AAddDate
        {
            get { return aAddDate; }
            set { aAddDate = value; }
        }
        public string ADaodu
        {
            get { return aDaodu; }
            set { aDaodu = value; }
        }
        #endregion Model

    }
}
