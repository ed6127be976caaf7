/*
 * Stores one trimmed text cell and returns it for column index 0 or column name "TEXT"; any other
 * index or name yields an empty string.
 */
using UnityEngine;
using Google2u;
namespace Google2u{
	[System.Serializable]
	public class chChRow:IGoogle2uRow 
	{
		public string _TEXT;

		/// <summary>
		/// The ID argument is discarded, and a null text throws on Trim.
		/// </summary>
		public chChRow(string __ID,string __TEXT)
		{
			_TEXT=__TEXT.Trim();
		}
		public int Length
		{
			get
			{
				return 1;
			}
		}
		public string this[int i]
		{
			get{return GetStringDataByIndex(i);}
		}
		
		public string GetStringDataByIndex(int index)
		{
			string __s=string.Empty;
			switch(index)
			{
			case 0: __s=_TEXT.ToString();break;
			}
			return __s;
		}
		public string GetStringData(string colID)
		{
			string __s=string.Empty;
			switch(colID)
			{
			case "TEXT": __s=_TEXT.ToString();break;
			}
			return __s;
		}
		public override string ToString ()
		{
			string __s=string.Empty;
			// Text "Hi" gives "{TEXT : Hi} " with a trailing space.
			__s +="{TEXT : "+_TEXT.ToString()+"} ";
			return __s;
		}
	}
}
