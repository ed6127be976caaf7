/*
 * Defines a serializable one-column row whose trimmed COMBO text is read back by index 0, by the
 * case-sensitive column name "COMBO", or through ToString as "{COMBO : value} ".
 */
using System;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class ShaoRow : IGoogle2uRow
	{
		public string _COMBO;
		public ShaoRow(
			string __ID,
			string __COMBO			)
		{
			// __ID is accepted but not kept, and a null combo would make Trim throw.
			_COMBO = __COMBO.Trim();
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
			get{
				return GetStringDataByIndex(i);
			}
		}

		public string GetStringDataByIndex(int index)
		{
			string Result = string.Empty;
			switch (index)
			{
				case 0: Result = _COMBO.ToString(); break;
			}
			return Result;
		}

		public string GetStringData( string colID )
		{
			string Result = string.Empty;
			switch (colID)
			{
				case "COMBO": Result = _COMBO.ToString(); break;
			}
			return Result;
		}
		public override string ToString()
		{
			string Result = string.Empty;
			Result += "{" + "COMBO : " + _COMBO.ToString()  + "} ";
			return Result;
		}
	}
}
