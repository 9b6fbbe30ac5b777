/*
 * Serializable entity that carries a numeric id, a title and a URL string through plain get/set
 * properties. Both strings start empty rather than null.
 */
using System;

namespace ELTEFEN.MODEL
{
	[Serializable]
    public class Affiche
	{
        private int afId;
        private string afTitle = string.Empty;
        private string afurl = string.Empty;

        public Affiche()
		{}

		#region Model
		public int AfId
		{
			set{ afId=value;}
			get{return afId;}
		}
		public string AfTitle
		{
			set{ afTitle=value;}
			get{return afTitle;}
		}
		public string Afurl
		{
			set{ afurl=value;}
			get{return afurl;}
		}
		#endregion Model

	}
}
