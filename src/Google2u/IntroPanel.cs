// The Google2u table IntroPanel (missing from src): the UI text keys of each character's intro panel before a fight.
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// One row per character, keyed by the Characters name. Four panels each show two title and
	/// content pairs; UI_StartGameScreen looks the keys up in the UI text table.
	/// </summary>
	public sealed class IntroPanel : IGoogle2uDB
	{
		public enum rowIds
		{
			Jack,
			Maromba,
			Svet,
			Miranda,
			Risa,
			Samuel,
			Shao,
			Ana,
			DBJudge
		}

		public string[] rowNames = System.Enum.GetNames(typeof(rowIds));
		public List<IntroPanelRow> Rows = new List<IntroPanelRow>();

		private class NestedIntroPanel
		{
			static NestedIntroPanel() { }

			internal static readonly IntroPanel instance = new IntroPanel();
		}

		public static IntroPanel Instance
		{
			get
			{
				return NestedIntroPanel.instance;
			}
		}

		private IntroPanel()
		{
			// The text columns hold keys of the UI text table (enUS and the other languages): the
			// character's own "<prefix>_age", "<prefix>_phrase1", ... rows, and for the panel titles
			// the shared "age", "country", ... rows. Shao's rows use the prefix "dong". The icon
			// columns name art that is not in src, so they hold the row key.
			for (int i = 0; i < rowNames.Length; i++)
			{
				string prefix = rowNames[i] == "Shao" ? "dong" : rowNames[i].ToLowerInvariant();
				Rows.Add(new IntroPanelRow(rowNames[i], prefix));
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			return GetRow(in_RowString);
		}

		public IntroPanelRow GetRow(string in_RowString)
		{
			IntroPanelRow row = null;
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
