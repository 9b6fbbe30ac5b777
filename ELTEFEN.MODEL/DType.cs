/*
 * Serializable download-category entity holding an id and a name. Down refers to it by object
 * through its Dtype property.
 */
using System;

namespace ELTEFEN.MODEL
{
	[Serializable]
    public class DType
	{
        private int dtid;
        private string dtname = string.Empty;

		public DType()
		{}

		#region Model

		public int Dtid
		{
  			get{ return dtid; }
			set{ dtid = value; }
		}
		public string Dtname
		{
  			get{ return dtname; }
			set{ dtname = value; }
		}
		#endregion Model

	}
}
