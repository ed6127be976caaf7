/*
 * Holds one row of a single-column TEXT table, trimmed when built, and returns it by index 0 or
 * column name "TEXT"; any other index or name gives an empty string.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
namespace Google2u
{
	[Serializable]
	public class Twitter_esLARow : IGoogle2uRow
	{
		public string _TEXT;

		/// <summary>
		/// __ID is accepted but not stored; a null __TEXT makes Trim throw.
		/// </summary>
		public Twitter_esLARow(string __ID, string __TEXT)
		{
			_TEXT = (@__TEXT).Trim();
		}

		/// <summary>
		/// Fixed at 1, so 0 is the only valid index.
		/// </summary>
		public int Length { get { return 1; } }
		public string this[int i]{ get{ return GetStringDataByIndex(i);} }

		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch(index)
			{
				case 0: ret = (@_TEXT).ToString(); break;
			}
			return ret;
		}

		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "TEXT": ret = (@_TEXT).ToString(); break;
			}
			return ret;
		}

		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{TEXT : " + (@_TEXT).ToString() + "} ";
			return ret;
		}
	}
}
