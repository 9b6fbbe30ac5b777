/*
 * Holds two serializable entities: a product and its category. A product links its category as a
 * PType object rather than an id, so the category id and name travel with it. String fields start
 * empty, the category starts null, and the update time defaults to the moment the instance is
 * created.
 */
using System;

namespace ELTEFEN.MODEL
{
	/// <summary>
	///产品表实体类
	/// </summary>
	[Serializable]
	public class Product
	{
        private int pId;
        private PType pType;
        private string pName = string.Empty;//产品名称
        /// <summary>
        /// Local time at construction, so a new product has an update time even when none is
        /// assigned.
        /// </summary>
        private DateTime pDateTime = System.DateTime.Now;//更新时间
        private string pContent = string.Empty;//产品详情
        /// <summary>
        /// Plain double with no range check; it reads zero when never set.
        /// </summary>
        private double pPrice;//产品价格
        private string pImage = string.Empty;//产品图片

        public Product()
        { }

        #region Model

        public int PId
        {
            get { return pId; }
            set { pId = value; }
        }
        public string PName
        {
            get { return pName; }
            set { pName = value; }
        }
        public PType PType
        {
            get { return pType; }
            set { pType = value; }
        }
        public DateTime PDateTime
        {
            get { return pDateTime; }
            set { pDateTime = value; }
        }
        public string PContent
        {
            get { return pContent; }
            set { pContent = value; }
        }
        public double PPrice
        {
            get { return pPrice; }
            set { pPrice = value; }
        }
        public string PImage
        {
            get { return pImage; }
            set { pImage = value; }
        }
        #endregion Model
    }

    [Serializable]
    /// <summary>
    /// 产品类别
    /// </summary>
    public class PType
    {
        public int PtId
        {
            get { return ptId; }
            set { ptId = value; }
        }
        private int ptId;
        public string PtName
        {
            get { return ptName; }
            set { ptName = value; }
        }
        private string ptName = string.Empty;
    }
}
