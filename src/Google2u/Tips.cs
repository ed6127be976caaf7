/*
 * Builds a fixed table of twenty rows, Tip_1 to Tip_20, each holding a lowercase tip_N string in
 * its Tip column. The rows are served from a lazily created single instance through enum or string
 * lookups that index Rows by enum value.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	public sealed class Tips : IGoogle2uDB
	{
		public string[] rowNames = { "Tip_1","Tip_2","Tip_3","Tip_4","Tip_5","Tip_6","Tip_7","Tip_8","Tip_9","Tip_10","Tip_11","Tip_12","Tip_13","Tip_14","Tip_15","Tip_16","Tip_17","Tip_18","Tip_19","Tip_20" };
		public List<TipsRow> Rows = new List<TipsRow>();

		/// <summary>
		/// Tip_1 is 0 and Tip_20 is 19, so a name's Rows index is one less than its number.
		/// </summary>
		public enum rowIds
		{
			Tip_1,
Tip_2,
Tip_3,
Tip_4,
Tip_5,
Tip_6,
Tip_7,
Tip_8,
Tip_9,
Tip_10,
Tip_11,
Tip_12,
Tip_13,
Tip_14,
Tip_15,
Tip_16,
Tip_17,
Tip_18,
Tip_19,
Tip_20
		}
		
		// Nested Singleton Class
		private class NestedTips
		{
			/// <summary>
			/// The explicit static constructor delays building the tips table until Instance is
			/// first read.
			/// </summary>
			static NestedTips() { }
			
			internal static readonly Tips instance = new Tips();
		}
		
		public static Tips Instance
		{
			get
			{
				return NestedTips.instance;
			}
		}
		
		private Tips()
		{
			Rows.Add(new TipsRow("Tip_1","tip_1"));
			Rows.Add(new TipsRow("Tip_2","tip_2"));
			Rows.Add(new TipsRow("Tip_3","tip_3"));
			Rows.Add(new TipsRow("Tip_4","tip_4"));
			Rows.Add(new TipsRow("Tip_5","tip_5"));
			Rows.Add(new TipsRow("Tip_6","tip_6"));
			Rows.Add(new TipsRow("Tip_7","tip_7"));
			Rows.Add(new TipsRow("Tip_8","tip_8"));
			Rows.Add(new TipsRow("Tip_9","tip_9"));
			Rows.Add(new TipsRow("Tip_10","tip_10"));
			Rows.Add(new TipsRow("Tip_11","tip_11"));
			Rows.Add(new TipsRow("Tip_12","tip_12"));
			Rows.Add(new TipsRow("Tip_13","tip_13"));
			Rows.Add(new TipsRow("Tip_14","tip_14"));
			Rows.Add(new TipsRow("Tip_15","tip_15"));
			Rows.Add(new TipsRow("Tip_16","tip_16"));
			Rows.Add(new TipsRow("Tip_17","tip_17"));
			Rows.Add(new TipsRow("Tip_18","tip_18"));
			Rows.Add(new TipsRow("Tip_19","tip_19"));
			Rows.Add(new TipsRow("Tip_20","tip_20"));
		}
		
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				rowIds enumRow = (rowIds)(System.Enum.Parse(typeof(rowIds),in_RowString));
				genRow = Rows[(int)enumRow];
			}
			catch(System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return genRow;
		}
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow genRow = null;
			try
			{
				// A declared member is always in range, since the constructor adds exactly twenty
				// rows in enum order.
				genRow = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			
			return genRow;
		}
		public TipsRow GetRow(rowIds in_RowID)
		{
			TipsRow row = null;
			try
			{
				row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			
			return row;
		}
		
		public TipsRow GetRow(string in_RowString)
		{
			TipsRow row = null;
			try
			{
				// "Tip_5" parses to 4 and returns the row holding tip_5. Lowercase "tip_5" fails
				// the case-sensitive parse, is logged and yields null.
				rowIds enumRow = (rowIds)(System.Enum.Parse(typeof(rowIds),in_RowString));
				row = Rows[(int)enumRow];
			}
			catch(System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return row;
		}
	}
	
}
