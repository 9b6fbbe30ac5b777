using System;

namespace ELTEFEN.MODEL
{
	/// <summary>
	///管理员表实体类
	/// </summary>
	[Serializable]
    public class Admin
	{
        private int id;
        private string username = string.Empty;
        /// <summary>
        /// Holds the stored MD5 text of the password, as read from the admin table.
        /// </summary>
        private string userpass = string.Empty;

		public Admin()
		{}

		#region Model
		public int Id
		{
  			get{ return id; }
			set{ id = value; }
		}
		public string Username
		{
  			get{ return username; }
			set{ username = value; }
		}
		public string Userpass
		{
  			get{ return userpass; }
			set{ userpass = value; }
		}
		#endregion Model

	}
}
