/*
 * Serializable holder for a single text string, which starts empty rather than null.
 */
using System;

namespace ELTEFEN.MODEL
{
	[Serializable]
    public class Foot
	{
        private string text = string.Empty;

        public Foot()
		{}

		#region Model
		public string Text
		{
  			get{ return text; }
			set{ text = value; }
		}
		#endregion Model

	}
}
