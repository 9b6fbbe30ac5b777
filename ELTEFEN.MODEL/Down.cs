/*
 * Serializable download entity describing one file: its name, URL, description, system, size text,
 * hit count and category. The category is a whole DType object that stays null until it is
 * assigned. The add time defaults to the moment the object is constructed.
 */
using System;

namespace ELTEFEN.MODEL
{
	[Serializable]
    public class Down
	{
        private int did;
        private string dname = string.Empty;
        /// <summary>
        /// Taken from the local clock when the object is built, so a new instance already has a
        /// time even if none is assigned.
        /// </summary>
        private DateTime daddtime = System.DateTime.Now;
        private string downurl = string.Empty;
        private string dcontent = string.Empty;
        private string dsystem = string.Empty;
        private int dhit;
        /// <summary>
        /// Stored as free text, so no unit or number format is implied.
        /// </summary>
        private string dfilesize = string.Empty;
        private DType dtype;
		public Down()
		{}

		#region Model
		public int Did
		{
			set{ did=value;}
			get{return did;}
		}
        public string Dname
        {
			set{ dname=value;}
			get{return dname;}
		}
        public DateTime Daddtime
        {
			set{ daddtime=value;}
			get{return daddtime;}
		}
        public string Downurl
        {
			set{ downurl=value;}
			get{return downurl;}
		}
        public string Dcontent
        {
			set{ dcontent=value;}
			get{return dcontent;}
		}
        public string Dsystem
        {
            set { dsystem = value; }
			get{return dsystem;}
		}
        public int Dhit
        {
			set{ dhit=value;}
			get{return dhit;}
		}
        public string Dfilesize
        {
			set{ dfilesize=value;}
			get{return dfilesize;}
		}
        public DType Dtype
        {
            set { dtype = value; }
			get{return dtype;}
		}
		#endregion Model
	}
}
