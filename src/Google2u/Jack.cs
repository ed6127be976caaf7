// The Google2u table Jack (missing from src): Jack's combo list for the pause menu; the sheet is absent, so each stance lists one combo whose text is its key.
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// Rows "stancemax_N" hold the number of combos of stance N (1 to 16) and rows "combo_N_a"
	/// the comma-separated buttons of combo a, as the other characters' tables have them.
	/// </summary>
	public sealed class Jack : IGoogle2uDB
	{
		public enum rowIds
		{
			stancemax_1,
			combo_1_1,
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
			combo_16_1
		}

		public string[] rowNames = System.Enum.GetNames(typeof(rowIds));
		public List<JackRow> Rows = new List<JackRow>();

		private class NestedJack
		{
			static NestedJack() { }

			internal static readonly Jack instance = new Jack();
		}

		public static Jack Instance
		{
			get
			{
				return NestedJack.instance;
			}
		}

		private Jack()
		{
			// One placeholder combo per stance: the count cell says 1 and the combo cell holds the
			// row key, since Jack's move list is not in src.
			for (int i = 0; i < rowNames.Length; i++)
			{
				Rows.Add(new JackRow(rowNames[i], rowNames[i].StartsWith("stancemax_") ? "1" : rowNames[i]));
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			return GetRow(in_RowString);
		}

		public JackRow GetRow(string in_RowString)
		{
			JackRow row = null;
			try
			{
				row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}
	}
}
