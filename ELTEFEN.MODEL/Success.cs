/*
 * Holds one success-case row as an id, a title and a URL. Each is a plain get/set property, and
 * the string fields start empty rather than null.
 */
using System;

namespace ELTEFEN.MODEL
{
	/// <summary>
	///成功案例实体类
	/// </summary>
	[Serializable]
    public class Success
	{
        private int id;
        private string title = string.Empty;
        private string url = string.Empty;

		public Success()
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
		#endregion Model

	}
}
