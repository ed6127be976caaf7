/*
 * Holds one row with a single trimmed TEXT column, read by index 0, by the name "TEXT", or through
 * ToString.
 */
using UnityEngine;

namespace Google2u
{
	[System.Serializable] 
	public class Twitter_chCHRow : IGoogle2uRow
	{
		public string _TEXT;
	
		/// <summary>
		/// The id argument is dropped; only the text is kept.
		/// </summary>
		public Twitter_chCHRow( string __ID, string __TEXT)
		{
			_TEXT = __TEXT.Trim();
		}
		
		public int Length
		{ 
			get { return 1; } 
		} 
		public string this[int i] 
		{ 
			get { return GetStringDataByIndex(i); } 
		}
		
		public string GetStringDataByIndex(int index)
		{
			string str=string.Empty;
			switch (index)
			{
				case 0:
					str=_TEXT.ToString();
					break;

			}
			return str;
		}
		
		public string GetStringData(string colID)
		{
			string str=string.Empty;
			switch (colID)
			{
				case "TEXT":
					str=_TEXT.ToString();
					break;

			}
			return str;
		}

		public override string ToString() 
		{
			string str=string.Empty;
			str=str+"{TEXT : " + _TEXT.ToString() + "} ";
			return str;
		}
	}
	
}
