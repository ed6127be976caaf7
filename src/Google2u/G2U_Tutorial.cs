// The Google2u table G2U_Tutorial (missing from src): the lessons of each tutorial section; the sheet is absent, so the rows are placeholders.
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// "Tutorial_N" rows give section N's lesson count and fighters; "SubTutorial_N_k" rows give
	/// lesson k's type, goal counts, timings and the fighters' start positions.
	/// </summary>
	public sealed class G2U_Tutorial : IGoogle2uDB
	{
		public enum rowIds
		{
			Tutorial_1,
			SubTutorial_1_1,
			SubTutorial_1_2,
			SubTutorial_1_3,
			SubTutorial_1_4,
			SubTutorial_1_5,
			SubTutorial_1_6,
			SubTutorial_1_7,
			SubTutorial_1_8,
			SubTutorial_1_9,
			SubTutorial_1_10,
			SubTutorial_1_11,
			SubTutorial_1_12,
			Tutorial_7,
			SubTutorial_7_1,
			SubTutorial_7_2,
			SubTutorial_7_3,
			SubTutorial_7_4,
			SubTutorial_7_5,
			SubTutorial_7_6,
			Tutorial_8,
			SubTutorial_8_1,
			SubTutorial_8_2,
			SubTutorial_8_3,
			SubTutorial_8_4,
			SubTutorial_8_5,
			SubTutorial_8_6
		}

		public string[] rowNames = System.Enum.GetNames(typeof(rowIds));
		public List<G2U_TutorialRow> Rows = new List<G2U_TutorialRow>();

		private class NestedG2U_Tutorial
		{
			static NestedG2U_Tutorial() { }

			internal static readonly G2U_Tutorial instance = new G2U_Tutorial();
		}

		public static G2U_Tutorial Instance
		{
			get
			{
				return NestedG2U_Tutorial.instance;
			}
		}

		private G2U_Tutorial()
		{
			// The sheet is not in src. The rows are those TutorialManager asks for: sections 1, 7 and
			// 8 with as many lessons as its code refers to (12, 6 and 6). Each lesson is of type None
			// (no goal) with zero counts, times and positions, and both fighters are Jack, the first
			// playable character.
			for (int i = 0; i < rowNames.Length; i++)
			{
				G2U_TutorialRow row = new G2U_TutorialRow();
				if (rowNames[i].StartsWith("Tutorial_"))
				{
					string lessonPrefix = "Sub" + rowNames[i] + "_";
					foreach (string name in rowNames)
					{
						if (name.StartsWith(lessonPrefix))
							row._Number_SubTutorials++;
					}
					row._Tutorial_CharP1 = "Jack";
					row._Tutorial_CharP2 = "Jack";
				}
				else
				{
					row._SubTutorial_Type = "None";
				}
				Rows.Add(row);
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			return GetRow(in_RowString);
		}

		public G2U_TutorialRow GetRow(string in_RowString)
		{
			G2U_TutorialRow row = null;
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
