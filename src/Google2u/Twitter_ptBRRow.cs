using System;
namespace Google2u
{
	using System;
	using UnityEngine;
	[Serializable]
	public class Twitter_ptBRRow : IGoogle2uRow
	{
		public string _TEXT;
		/// <summary>
		/// The ID argument is accepted but never stored; only TEXT is kept. Passing null for TEXT
		/// throws, since Trim is called on it.
		/// </summary>
		public Twitter_ptBRRow(string __ID, string __TEXT)
		{
			_TEXT = __TEXT.Trim();
		}
		/// <summary>
		/// Number of cells in the row
		/// </summary>
		public int Length
		{
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// Returns an element based on the column index.
		/// </summary>
		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}
		/// <summary>
		/// Retrieves a data element based on the column index
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string retVal = string.Empty;
			// Only index 0 maps to a cell; any other index, including negatives, returns an empty
			// string rather than throwing.
			switch (index)
			{
				case 0:
				{
				retVal = _TEXT.ToString();
				}
				break;
			}
			return retVal;
		}
		/// <summary>
		/// Retrieves a data element based on the column ID
		/// </summary>
		public string GetStringData(string colID)
		{
			string retVal = string.Empty;
			// Column names match case-sensitively; an unknown name yields an empty string.
			switch (colID)
			{
				case "TEXT":
				{
				retVal = _TEXT.ToString();
				}
				break;
			}
			return retVal;
		}
		public override string ToString()
		{
			string output = string.Empty;
			output += "{TEXT : " + _TEXT.ToString() + "} ";
			return output;
		}
	}
}
