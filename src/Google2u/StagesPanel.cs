/*
 * Builds a fixed table of fifteen stage rows, three per stage name with suffixes _0 to _2, each
 * holding HAZARDS and OBJECTS strings. The table is exposed through a lazily created single
 * instance. Lookups map a rowIds value, or a string parsed into one, to the same position in Rows.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	public sealed class StagesPanel : IGoogle2uDB
	{
		public string[] rowNames = { "LastResort_0","LastResort_1","LastResort_2","TroningStage_0","TroningStage_1","TroningStage_2","Goryland_0","Goryland_1","Goryland_2","VIPGig_0","VIPGig_1","VIPGig_2","CrimsonStreet_0","CrimsonStreet_1","CrimsonStreet_2" };
		public List<StagesPanelRow> Rows = new List<StagesPanelRow>();

		/// <summary>
		/// Member order must match the Add order in the constructor, because LastResort_0 = 0
		/// through CrimsonStreet_2 = 14 are used directly as Rows indices.
		/// </summary>
		public enum rowIds
		{
			LastResort_0,
LastResort_1,
LastResort_2,
TroningStage_0,
TroningStage_1,
TroningStage_2,
Goryland_0,
Goryland_1,
Goryland_2,
VIPGig_0,
VIPGig_1,
VIPGig_2,
CrimsonStreet_0,
CrimsonStreet_1,
CrimsonStreet_2
		}
		
		// Nested Singleton Class
		private class NestedStagesPanel
		{
			static NestedStagesPanel() { }
			
			internal static readonly StagesPanel instance = new StagesPanel();
		}
		
		public static StagesPanel Instance
		{
			get
			{
				return NestedStagesPanel.instance;
			}
		}
		
		/// <summary>
		/// Within each stage, HAZARDS never rises from _0 to _2 and is 0 at _2 (Goryland: 3, 3, 0),
		/// while OBJECTS stays the same across all three rows. Both stay strings; nothing here
		/// parses them.
		/// </summary>
		private StagesPanel()
		{
			Rows.Add(new StagesPanelRow("LastResort_0","4","0"));
			Rows.Add(new StagesPanelRow("LastResort_1","2","0"));
			Rows.Add(new StagesPanelRow("LastResort_2","0","0"));
			Rows.Add(new StagesPanelRow("TroningStage_0","4","0"));
			Rows.Add(new StagesPanelRow("TroningStage_1","2","0"));
			Rows.Add(new StagesPanelRow("TroningStage_2","0","0"));
			Rows.Add(new StagesPanelRow("Goryland_0","3","4"));
			Rows.Add(new StagesPanelRow("Goryland_1","3","4"));
			Rows.Add(new StagesPanelRow("Goryland_2","0","4"));
			Rows.Add(new StagesPanelRow("VIPGig_0","5","4"));
			Rows.Add(new StagesPanelRow("VIPGig_1","4","4"));
			Rows.Add(new StagesPanelRow("VIPGig_2","0","4"));
			Rows.Add(new StagesPanelRow("CrimsonStreet_0","5","2"));
			Rows.Add(new StagesPanelRow("CrimsonStreet_1","3","2"));
			Rows.Add(new StagesPanelRow("CrimsonStreet_2","0","2"));
		}
		
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				// A digit string parses too: "9" gives VIPGig_0. A null, unknown or out-of-range
				// string ends in ArgumentException or a subclass of it, which is logged before
				// null is returned.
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
				genRow = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			
			return genRow;
		}
		public StagesPanelRow GetRow(rowIds in_RowID)
		{
			StagesPanelRow row = null;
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
		
		public StagesPanelRow GetRow(string in_RowString)
		{
			StagesPanelRow row = null;
			try
			{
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
