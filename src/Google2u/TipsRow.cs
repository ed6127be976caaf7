/*
 * Wraps one tips row: a single trimmed Tip string, exposed as column 0, as column "Tip", and by
 * ToString as "{Tip : tip_1} ".
 */
using UnityEngine;

namespace Google2u
{
	[System.Serializable] 
	public class TipsRow : IGoogle2uRow
	{
		public string _Tip;
	
		public TipsRow( string __ID, string __Tip)
		{
			_Tip = __Tip.Trim();
		}
		
		public int Length
		{ 
			get { return 1; } 
		} 
		public string this[int i] 
		{ 
			get { return GetStringDataByIndex(i); } 
		}
		
		/// <summary>
		/// Only index 0 maps to data; other indices return an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string str=string.Empty;
			switch (index)
			{
				case 0:
					str=_Tip.ToString();
					break;

			}
			return str;
		}
		
		public string GetStringData(string colID)
		{
			string str=string.Empty;
			switch (colID)
			{
				case "Tip":
					str=_Tip.ToString();
					break;

			}
			return str;
		}

		public override string ToString() 
		{
			string str=string.Empty;
			str=str+"{Tip : " + _Tip.ToString() + "} ";
			return str;
		}
	}
	
}
