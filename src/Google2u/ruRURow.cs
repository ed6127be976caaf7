/*
 * Stores one row with a single trimmed text column and returns it by column index or name, giving
 * an empty string for any other index or name.
 */
using System;

/// \cond EXCLUDE_FROM_DOXYGEN

namespace Google2u
{
	[Serializable]
	public class ruRURow : IGoogle2uRow
	{
		public string _TEXT;

		/// <summary>
		/// The ID argument is not kept, and a null text throws when trimmed.
		/// </summary>
		public ruRURow(string __ID, string __TEXT)
		{
			_TEXT = __TEXT.Trim();
		}

		public int Length
		{
			// One column, which is why only index 0 is handled below.
			get { return 1; }
		}

		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		public string GetStringDataByIndex(int index)
		{
			string result = String.Empty;
			switch (index)
			{
				case 0: result = _TEXT.ToString(); break;
			}
			return result;
		}

		public string GetStringData(string colID)
		{
			string result = String.Empty;
			// Names match case-sensitively, so "text" returns an empty string.
			switch (colID)
			{
				case "TEXT": result = _TEXT.ToString(); break;
			}
			return result;
		}

		public override string ToString()
		{
			string s = String.Empty;
			s += "{TEXT : " + _TEXT.ToString() + "} ";
            return s;
		}
	}
}

/// \endcond
