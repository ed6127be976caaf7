/*
 * Wraps one row holding a single trimmed COMBO string, exposed by index 0, by the name "COMBO" and
 * through ToString.
 */
using UnityEngine;

namespace Google2u
{
	[System.Serializable] 
	public class SvetRow : IGoogle2uRow
	{
		public string _COMBO;
	
		/// <summary>
		/// The id argument is dropped, and a null combo string makes Trim throw.
		/// </summary>
		public SvetRow( string __ID, string __COMBO)
		{
			_COMBO = __COMBO.Trim();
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
					str=_COMBO.ToString();
					break;

			}
			return str;
		}
		
		public string GetStringData(string colID)
		{
			string str=string.Empty;
			switch (colID)
			{
				case "COMBO":
					str=_COMBO.ToString();
					break;

			}
			return str;
		}

		public override string ToString() 
		{
			string str=string.Empty;
			str=str+"{COMBO : " + _COMBO.ToString() + "} ";
			return str;
		}
	}
	
}
