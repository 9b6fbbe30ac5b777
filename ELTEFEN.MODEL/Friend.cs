/*
 * Carries one friend-link row as an id, a title, a URL and a logo file name. Each is a plain
 * get/set property over a field that starts as an empty string rather than null.
 */
using System;

namespace ELTEFEN.MODEL
{
	/// <summary>
	///友情链接实体类
	/// </summary>
	[Serializable]
    public class Friend
	{
        private int id;
        private string title = string.Empty;
        private string url = string.Empty;
        /// <summary>
        /// The logo's file name under ~/up_files/fre/.
        /// </summary>
        private string img = string.Empty;

		public Friend()
		{}

		#region Model
		public int Id
		{
  			get{ return id; }
			set{ id = value; }
		}
		public string Title
		{
  			get{ return title; }
			set{ title = value; }
		}
		public string Url
		{
  			get{ return url; }
			set{ url = value; }
		}
		public string Img
		{
  			get{ return img; }
			set{ img = value; }
		}
		#endregion Model

	}
}
