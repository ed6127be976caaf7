/*
 * Defines a one-column row whose text is either a count or a comma-separated list of input names
 * such as ActionA and DPadDown, plus a table of 40 such rows reached through a single shared
 * Instance. Rows come in groups: a stancemax_N row followed by its combo_N_k rows. In this data
 * each stancemax value equals the number of combo rows in its group: five for groups 1 and 16, one
 * for the rest. The enumeration, rowNames and the Add order agree, so enum values index Rows
 * directly. String lookups parse into the enum and log and return null on failure.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class RisaRow : IGoogle2uRow
	{
		/// <summary>
		/// Both kinds of value are held as text, "5" for a stancemax row and "ActionA,ActionB" for
		/// a combo row. Using either one means parsing or splitting it outside this class.
		/// </summary>
		public string _COMBO;
		public RisaRow(
			string __ID,
			string __COMBO			)
		{
			// Trim affects only the ends, so the comma-separated tokens keep their order. The __ID
			// argument is dropped.
			_COMBO = __COMBO.Trim();
		}

		/// <summary>
		/// The row has one column, so only index 0 of the indexer returns data and other indices
		/// give an empty string.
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
		/// Only "COMBO", matched case-sensitively, returns the text; any other name gives an empty
		/// string.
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
    public sealed class Risa : IGoogle2uDB
    {
		public string[] rowNames = { "stancemax_1", "combo_1_1", "combo_1_2", "combo_1_3", "combo_1_4", "combo_1_5", "stancemax_2", "combo_2_1", "stancemax_3", "combo_3_1", "stancemax_4", "combo_4_1", "stancemax_5", "combo_5_1", "stancemax_6", "combo_6_1", "stancemax_7", "combo_7_1", "stancemax_8", "combo_8_1", "stancemax_9", "combo_9_1", "stancemax_10", "combo_10_1", "stancemax_11", "combo_11_1", "stancemax_12", "combo_12_1", "stancemax_13", "combo_13_1", "stancemax_14", "combo_14_1", "stancemax_15", "combo_15_1", "stancemax_16", "combo_16_1", "combo_16_2", "combo_16_3", "combo_16_4", "combo_16_5" };
		public List<RisaRow> Rows = new List<RisaRow>();
        
        /// <summary>
        /// Indices follow from this order. stancemax_1 is 0 and combo_1_1 to combo_1_5 are 1 to 5.
        /// Each group N from 2 to 15 takes two slots starting at 6 + 2(N-2), which puts
        /// stancemax_15 at 32, stancemax_16 at 34 and combo_16_5 at 39.
        /// </summary>
        private Risa()
        {
			Rows.Add(new RisaRow("stancemax_1", "5"));
			Rows.Add(new RisaRow("combo_1_1", "ActionY,ActionY,ActionY"));
			Rows.Add(new RisaRow("combo_1_2", "ActionA,ActionA,ActionB,ActionB"));
			Rows.Add(new RisaRow("combo_1_3", "DPadDown,DPadRight,ActionA,DPadDown,DPadRight,ActionX"));
			Rows.Add(new RisaRow("combo_1_4", "ActionX,ActionX,ActionX,DPadDown,DPadRight,ActionX,RightBumper"));
			Rows.Add(new RisaRow("combo_1_5", "DPadDown,DPadLeft,ActionB,DPadDown,DPadLeft,ActionB,DPadDown,DPadLeft,ActionB,RightBumper"));
			Rows.Add(new RisaRow("stancemax_2", "1"));
			Rows.Add(new RisaRow("combo_2_1", "ActionB,ActionX,ActionX"));
			Rows.Add(new RisaRow("stancemax_3", "1"));
			Rows.Add(new RisaRow("combo_3_1", "ActionA,ActionB,ActionB"));
			Rows.Add(new RisaRow("stancemax_4", "1"));
			Rows.Add(new RisaRow("combo_4_1", "ActionX,ActionX,ActionX"));
			Rows.Add(new RisaRow("stancemax_5", "1"));
			Rows.Add(new RisaRow("combo_5_1", "ActionY,ActionA,ActionB,ActionB"));
			Rows.Add(new RisaRow("stancemax_6", "1"));
			Rows.Add(new RisaRow("combo_6_1", "ActionY,ActionX,ActionX"));
			Rows.Add(new RisaRow("stancemax_7", "1"));
			Rows.Add(new RisaRow("combo_7_1", "ActionA,ActionB,ActionB"));
			Rows.Add(new RisaRow("stancemax_8", "1"));
			Rows.Add(new RisaRow("combo_8_1", "ActionX,ActionX,ActionX"));
			Rows.Add(new RisaRow("stancemax_9", "1"));
			Rows.Add(new RisaRow("combo_9_1", "ActionA,ActionA,ActionB,ActionB"));
			Rows.Add(new RisaRow("stancemax_10", "1"));
			Rows.Add(new RisaRow("combo_10_1", "ActionY,ActionY,ActionY"));
			Rows.Add(new RisaRow("stancemax_11", "1"));
			Rows.Add(new RisaRow("combo_11_1", "ActionA,ActionB,ActionB"));
			Rows.Add(new RisaRow("stancemax_12", "1"));
			Rows.Add(new RisaRow("combo_12_1", "ActionX,ActionY,ActionY,ActionY"));
			Rows.Add(new RisaRow("stancemax_13", "1"));
			Rows.Add(new RisaRow("combo_13_1", "ActionA,ActionA,ActionB,ActionB"));
			Rows.Add(new RisaRow("stancemax_14", "1"));
			Rows.Add(new RisaRow("combo_14_1", "ActionA,ActionA"));
			Rows.Add(new RisaRow("stancemax_15", "1"));
			Rows.Add(new RisaRow("combo_15_1", "ActionA,ActionB,ActionB"));
			// As with group 1, the value "5" equals the number of combo_16 rows that follow. That
			// holds only while both are edited together.
			Rows.Add(new RisaRow("stancemax_16", "5"));
			Rows.Add(new RisaRow("combo_16_1", "ActionA,ActionB"));
			Rows.Add(new RisaRow("combo_16_2", "ActionA,ActionB,ActionA"));
			Rows.Add(new RisaRow("combo_16_3", "DPadDown,DPadRight,ActionY,DPadDown,DPadRight,ActionX"));
			Rows.Add(new RisaRow("combo_16_4", "DPadDown,DPadRight,ActionY,LeftBumper"));
			Rows.Add(new RisaRow("combo_16_5", "DPadDown,DPadRight,ActionX,RightTrigger"));
		}

        public static Risa Instance
        {
            get
            {
                return NestedRisa.instance;
            }
        }

        /// <summary>
        /// Parses the name case-sensitively into rowIds and indexes Rows with it, so "combo_2_1"
        /// gives 7. Unknown names, null, and numeric strings beyond 39 all surface as
        /// ArgumentException subtypes, which are logged before null is returned.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow Result = null;
            try
            {
                Result = Rows[(int)Enum.Parse(typeof(Risa.rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return Result;
        }

        /// <summary>
        /// Uses the enum value as the list index and returns the row as the shared IGoogle2uRow
        /// interface.
        /// </summary>
        public IGoogle2uRow GetGenRow(Risa.rowIds in_RowID)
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
        /// Performs the same direct lookup as the enum GetGenRow, but the caller gets RisaRow and
        /// can read _COMBO without a cast.
        /// </summary>
        public RisaRow GetRow(Risa.rowIds in_RowID)
        {
            RisaRow Result = null;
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
		/// Follows the same parse-then-index path as the string GetGenRow, with the same logging
		/// and null result on failure.
		/// </summary>
		public RisaRow GetRow(string in_RowString)
		{
			RisaRow Result = null;
			try
			{
				Result = Rows[(int)Enum.Parse(typeof(Risa.rowIds),in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return Result;
		}

        /// <summary>
        /// These forty members take the implicit values 0 to 39, and those values must match the
        /// constructor's Add order.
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
		/// Holds the singleton field, which the runtime initializes once, no later than the first
		/// read of Instance.
		/// </summary>
		private class NestedRisa
		{
			internal static readonly Risa instance = new Risa();
		}
	}
}
