// The Google2u table G2U_Tutorial (missing from src): the lessons of each tutorial section; the sheet is absent, so the rows hold what TutorialManager checks.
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
			SubTutorial_8_5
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

		// The sheet is not in src. Each lesson row is what TutorialManager's code checks for that lesson
		// (type | checkpoints | seconds held | count | seconds between the opponent's attacks | dodge distance |
		// reaction rate | early | late stand-up seconds | P1 x | P2 x): tutorial 1 teaches movement (reach the
		// checkpoints, hold crouch, crouch under attacks, jump, dash, stand up in time), 7 the U-point moves and
		// the member choice, 8 the GUTS moves and hazards. Both fighters are Jack, the one character with data. In the
		// lessons that lock walking (7_6, 8_x) they start 1.5 apart, within reach of the GUTS move (1.95 from the body).
		static readonly string[] lessons = {
			"SubTutorial_1_1|Checkpoint|1|0|0|0|0|0|0|0|-4|10", "SubTutorial_1_2|Checkpoint|1|0|0|0|0|0|0|0|4|10",
			"SubTutorial_1_3|Action|0|2|0|0|0|0|0|0|-3|10", "SubTutorial_1_4|Opponent|0|0|3|2|4|0.5|0|0|-2|2",
			"SubTutorial_1_5|Checkpoint|1|0|0|0|0|0|0|0|-4|10", "SubTutorial_1_6|Checkpoint|1|0|0|0|0|0|0|0|4|10",
			"SubTutorial_1_7|Action|0|0|3|0|0|0|0|0|-3|10", "SubTutorial_1_8|Checkpoint|1|0|1|0|0|0|0|0|-4|10",
			"SubTutorial_1_9|Checkpoint|1|0|1|0|0|0|0|0|4|10", "SubTutorial_1_10|Checkpoint|1|0|0|0|0|0|0|0|-4|10",
			"SubTutorial_1_11|Checkpoint|1|0|0|0|0|0|0|0|4|10", "SubTutorial_1_12|Opponent|0|0|3|3|4|0|0.5|1.5|-2|2",
			"SubTutorial_7_1|Opponent|0|0|0|0|0|0|0|0|-2|2", "SubTutorial_7_2|Opponent|0|0|0|0|0|0|0|0|-2|2",
			"SubTutorial_7_3|Opponent|0|0|0|0|0|0|0|0|-2|2", "SubTutorial_7_4|Opponent|0|0|0|0|0|0|0|0|-2|2",
			"SubTutorial_7_5|Opponent|0|0|0|0|0|0|0|0|-2|2", "SubTutorial_7_6|Opponent|0|0|0|0|0|0|0|0|-0.75|0.75",
			"SubTutorial_8_1|Opponent|0|0|0|0|0|0|0|0|-0.75|0.75", "SubTutorial_8_2|Opponent|0|0|0|0|0|0|0|0|-0.75|0.75",
			"SubTutorial_8_3|Opponent|0|0|0|0|0|0|0|0|-0.75|0.75", "SubTutorial_8_4|Opponent|0|0|0|0|0|0|0|0|-0.75|0.75",
			"SubTutorial_8_5|Opponent|0|0|0|0|0|0|0|0|-0.75|0.75" };

		private G2U_Tutorial()
		{
			foreach (string name in rowNames)
			{
				G2U_TutorialRow row = new G2U_TutorialRow();
				if (name.StartsWith("Tutorial_"))
				{
					foreach (string lesson in lessons)
						if (lesson.StartsWith("Sub" + name + "_")) row._Number_SubTutorials++;
					row._Tutorial_CharP1 = "Jack";
					row._Tutorial_CharP2 = "Jack";
				}
				else
				{
					string[] cells = System.Array.Find(lessons, l => l.StartsWith(name + "|")).Split('|');
					row._SubTutorial_Type = cells[1];
					row._Number_Checkpoints = int.Parse(cells[2]);
					row._TimeHeld_Action = Number(cells[3]);
					row._Count_Action = int.Parse(cells[4]);
					row._TimeBetweenOp_Action = Number(cells[5]);
					row._MaxDistanceOp_Action = Number(cells[6]);
					row._ReactionRate_Action = Number(cells[7]);
					row._TimeEarly_Action = Number(cells[8]);
					row._TimeLate_Action = Number(cells[9]);
					row._P1_XPosition = Number(cells[10]);
					row._P2_XPosition = Number(cells[11]);
				}
				Rows.Add(row);
			}
		}

		static float Number(string cell)
		{
			return float.Parse(cell, System.Globalization.CultureInfo.InvariantCulture);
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
