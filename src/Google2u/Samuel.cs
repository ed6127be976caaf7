/*
 * Defines a one-column row and a 40-row table for Samuel, with the same layout as the other combo
 * tables: a stancemax_N count row followed by its combo_N_k rows of comma-separated input names
 * such as ActionX and DPadLeft. In this data each count matches its group size: "5" with five
 * combos for groups 1 and 16, "1" with a single combo elsewhere. Because rowIds, rowNames and the
 * Add order coincide, enum values index Rows directly. String lookups parse into the enum first,
 * and a failed parse is logged and yields null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class SamuelRow : IGoogle2uRow
	{
		/// <summary>
		/// Holds either a count such as "1" or an input sequence such as "ActionX,ActionX,ActionA"
		/// as plain text, and callers interpret it.
		/// </summary>
		public string _COMBO;
		public SamuelRow(
			string __ID,
			string __COMBO			)
		{
			// The id argument is ignored. Only surrounding whitespace is removed, so the tokens
			// and commas inside stay as written.
			_COMBO = __COMBO.Trim();
		}

		/// <summary>
		/// Reports one column, which matches the single case in GetStringDataByIndex.
		/// </summary>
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

		/// <summary>
		/// Only index 0 maps to _COMBO. Any other index returns an empty string rather than
		/// throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string Result = string.Empty;
			switch (index)
			{
				case 0: Result = _COMBO.ToString(); break;
			}
			return Result;
		}

		/// <summary>
		/// The column key is case-sensitive, so "combo" returns an empty string.
		/// </summary>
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
    public sealed class Samuel : IGoogle2uDB
    {
		public string[] rowNames = { "stancemax_1", "combo_1_1", "combo_1_2", "combo_1_3", "combo_1_4", "combo_1_5", "stancemax_2", "combo_2_1", "stancemax_3", "combo_3_1", "stancemax_4", "combo_4_1", "stancemax_5", "combo_5_1", "stancemax_6", "combo_6_1", "stancemax_7", "combo_7_1", "stancemax_8", "combo_8_1", "stancemax_9", "combo_9_1", "stancemax_10", "combo_10_1", "stancemax_11", "combo_11_1", "stancemax_12", "combo_12_1", "stancemax_13", "combo_13_1", "stancemax_14", "combo_14_1", "stancemax_15", "combo_15_1", "stancemax_16", "combo_16_1", "combo_16_2", "combo_16_3", "combo_16_4", "combo_16_5" };
		public List<SamuelRow> Rows = new List<SamuelRow>();
        
        /// <summary>
        /// Positions follow this order. combo_1_4 is 4 and stancemax_2 is 6. Each later group adds
        /// two, so stancemax_9 sits at 6 + 2×7 = 20 and combo_9_1 at 21. The table ends with
        /// combo_16_5 at 39.
        /// </summary>
        private Samuel()
        {
			Rows.Add(new SamuelRow("stancemax_1", "5"));
			Rows.Add(new SamuelRow("combo_1_1", "ActionY,ActionY,ActionY"));
			Rows.Add(new SamuelRow("combo_1_2", "ActionA,ActionB,ActionB,ActionB"));
			Rows.Add(new SamuelRow("combo_1_3", "DPadDown,DPadLeft,ActionX,DPadDown,DPadRight,ActionX"));
			Rows.Add(new SamuelRow("combo_1_4", "DPadDown,DPadLeft,ActionB,DPadDown,DPadRight,ActionB"));
			Rows.Add(new SamuelRow("combo_1_5", "DPadDown,DPadRight,ActionY,DPadDown,DPadLeft,ActionY,RightBumper"));
			Rows.Add(new SamuelRow("stancemax_2", "1"));
			Rows.Add(new SamuelRow("combo_2_1", "ActionX,ActionX,ActionY,ActionY"));
			Rows.Add(new SamuelRow("stancemax_3", "1"));
			Rows.Add(new SamuelRow("combo_3_1", "ActionB,ActionB,ActionB"));
			Rows.Add(new SamuelRow("stancemax_4", "1"));
			Rows.Add(new SamuelRow("combo_4_1", "ActionB,ActionY,ActionY,ActionY"));
			Rows.Add(new SamuelRow("stancemax_5", "1"));
			Rows.Add(new SamuelRow("combo_5_1", "ActionY,ActionB,ActionB"));
			Rows.Add(new SamuelRow("stancemax_6", "1"));
			Rows.Add(new SamuelRow("combo_6_1", "ActionX,ActionX,ActionA"));
			Rows.Add(new SamuelRow("stancemax_7", "1"));
			Rows.Add(new SamuelRow("combo_7_1", "ActionB,ActionB,ActionB"));
			Rows.Add(new SamuelRow("stancemax_8", "1"));
			Rows.Add(new SamuelRow("combo_8_1", "ActionB,ActionX,ActionX"));
			Rows.Add(new SamuelRow("stancemax_9", "1"));
			Rows.Add(new SamuelRow("combo_9_1", "ActionX,ActionB,ActionB"));
			Rows.Add(new SamuelRow("stancemax_10", "1"));
			Rows.Add(new SamuelRow("combo_10_1", "ActionA,ActionY,ActionY"));
			Rows.Add(new SamuelRow("stancemax_11", "1"));
			Rows.Add(new SamuelRow("combo_11_1", "ActionY,ActionB,ActionB"));
			Rows.Add(new SamuelRow("stancemax_12", "1"));
			Rows.Add(new SamuelRow("combo_12_1", "ActionY,ActionY,ActionY"));
			Rows.Add(new SamuelRow("stancemax_13", "1"));
			Rows.Add(new SamuelRow("combo_13_1", "ActionY,ActionB,ActionB"));
			Rows.Add(new SamuelRow("stancemax_14", "1"));
			Rows.Add(new SamuelRow("combo_14_1", "ActionX,ActionA,ActionA"));
			Rows.Add(new SamuelRow("stancemax_15", "1"));
			Rows.Add(new SamuelRow("combo_15_1", "ActionB,ActionB,ActionB"));
			// This count of five lines up with combo_16_1 through combo_16_5 below. The longest
			// sequence here, combo_16_5, has nine tokens.
			Rows.Add(new SamuelRow("stancemax_16", "5"));
			Rows.Add(new SamuelRow("combo_16_1", "ActionY,ActionY,ActionA"));
			Rows.Add(new SamuelRow("combo_16_2", "ActionX,ActionB,LeftBumper"));
			Rows.Add(new SamuelRow("combo_16_3", "DPadDown,DPadRight,ActionX,DPadRight,DPadRight,DPadDown,DPadRight,ActionB"));
			Rows.Add(new SamuelRow("combo_16_4", "ActionX,ActionX,DPadDown,DPadRight,ActionB"));
			Rows.Add(new SamuelRow("combo_16_5", "ActionX,ActionX,DPadDown,DPadRight,ActionX,DPadDown,DPadRight,DPadRight,RightBumper"));
		}

        public static Samuel Instance
        {
            get
            {
                return NestedSamuel.instance;
            }
        }

        /// <summary>
        /// Parses the name, case-sensitively, into the enum and indexes Rows, so "stancemax_16"
        /// returns Rows[34]. A bad name, null, or an out-of-range numeric string raises an
        /// ArgumentException subtype, which is logged; null is then returned.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow Result = null;
            try
            {
                Result = Rows[(int)Enum.Parse(typeof(Samuel.rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return Result;
        }

        /// <summary>
        /// Indexes Rows directly by the enum value and returns the row through the IGoogle2uRow
        /// interface.
        /// </summary>
        public IGoogle2uRow GetGenRow(Samuel.rowIds in_RowID)
        {
            IGoogle2uRow Result = null;
            try
            {
                Result = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return Result;
        }

        /// <summary>
        /// Gives the same direct lookup as the enum GetGenRow but keeps the concrete SamuelRow
        /// type.
        /// </summary>
        public SamuelRow GetRow(Samuel.rowIds in_RowID)
        {
            SamuelRow Result = null;
            try
            {
                Result = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return Result;
        }

		/// <summary>
		/// Uses the same string path as the string GetGenRow, with identical error logging,
		/// returning SamuelRow or null.
		/// </summary>
		public SamuelRow GetRow(string in_RowString)
		{
			SamuelRow Result = null;
			try
			{
				Result = Rows[(int)Enum.Parse(typeof(Samuel.rowIds),in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return Result;
		}

        /// <summary>
        /// Implicit values 0 to 39 act as list indices. Reordering these without reordering the Add
        /// calls changes which row each id returns.
        /// </summary>
        public enum rowIds
        {
			stancemax_1,
			combo_1_1,
			combo_1_2,
			combo_1_3,
			combo_1_4,
			combo_1_5,
			stancemax_2,
			combo_2_1,
			stancemax_3,
			combo_3_1,
			stancemax_4,
			combo_4_1,
			stancemax_5,
			combo_5_1,
			stancemax_6,
			combo_6_1,
			stancemax_7,
			combo_7_1,
			stancemax_8,
			combo_8_1,
			stancemax_9,
			combo_9_1,
			stancemax_10,
			combo_10_1,
			stancemax_11,
			combo_11_1,
			stancemax_12,
			combo_12_1,
			stancemax_13,
			combo_13_1,
			stancemax_14,
			combo_14_1,
			stancemax_15,
			combo_15_1,
			stancemax_16,
			combo_16_1,
			combo_16_2,
			combo_16_3,
			combo_16_4,
			combo_16_5
        };

		/// <summary>
		/// Nested holder whose static readonly field keeps the one table. The runtime initializes
		/// it at most once.
		/// </summary>
		private class NestedSamuel
		{
			internal static readonly Samuel instance = new Samuel();
		}
	}
}
