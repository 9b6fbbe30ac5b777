/*
 * Serializable article-type entity that pairs a numeric id with a name. The name starts as an
 * empty string rather than null.
 */
using System;

namespace ELTEFEN.MODEL
{
	[Serializable]
    public class AType
	{
        private int atId;
        private string atName = string.Empty;

		public AType()
		{}

		#region Model
		public int AtId
		{
  			get{ return atId; }
			set{ atId = value; }
		}
		public string AtName
		{
  			get{ return atName; }
			set{ atName = value; }
		}
		#endregion Model

	}
}
