/*
 * Holds a fixed table of 40 rows with nine text columns, built in code when the shared instance is
 * first created. Callers fetch a row by rowIds value or by its name string, then read a cell by
 * column index or column name. G2U_Story builds every G2U_StoryRow in its private constructor in
 * the same order as the rowIds enum and the rowNames array, so an enum value's integer is the
 * row's position in Rows. Rows repeat in ten groups of four: Op, Stage, Preset and WwiseVO. String
 * lookups that fail to parse are logged through Unity's Debug.LogError and return null.
 */
#pragma warning disable 1591

namespace Google2u
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using Google2u;

	/// <summary>
	/// One row of nine trimmed strings. The column order here, Jack first and DBJudge last, is the
	/// order used by the constructor arguments after __ID, by GetStringDataByIndex and by ToString.
	/// </summary>
	[Serializable()]
	public class G2U_StoryRow : IGoogle2uRow
	{
		public string _Story_Jack;
		public string _Story_Maromba;
		public string _Story_Svet;
		public string _Story_Miranda;
		public string _Story_Risa;
		public string _Story_Sam;
		public string _Story_Shao;
		public string _Story_Anita;
		public string _Story_DBJudge;
		
		/// <summary>
		/// __ID is accepted but not stored, so a row's identity comes only from its position in
		/// G2U_Story.Rows. Each other argument is trimmed, so a null argument throws a
		/// NullReferenceException here.
		/// </summary>
		public G2U_StoryRow(string __ID, string __Story_Jack, string __Story_Maromba, string __Story_Svet, string __Story_Miranda, string __Story_Risa, string __Story_Sam, string __Story_Shao, string __Story_Anita, string __Story_DBJudge )
		{
			this._Story_Jack = __Story_Jack.Trim();
			this._Story_Maromba = __Story_Maromba.Trim();
			this._Story_Svet = __Story_Svet.Trim();
			this._Story_Miranda = __Story_Miranda.Trim();
			this._Story_Risa = __Story_Risa.Trim();
			this._Story_Sam = __Story_Sam.Trim();
			this._Story_Shao = __Story_Shao.Trim();
			this._Story_Anita = __Story_Anita.Trim();
			this._Story_DBJudge = __Story_DBJudge.Trim();
		}
		
		private static Dictionary<string, int> jd;
		
		/// <summary>
		/// Fixed at 9, the number of story columns, so callers looping over the indexer should use
		/// indices 0 to 8.
		/// </summary>
		public int Length
		{
			get { return 9; }
		}
		
		public string this [int i]
		{
			get	{ 	return GetStringDataByIndex( i );	}
		}
			
		/// <summary>
		/// Maps 0 to 8 to the columns in declaration order, so index 2 returns _Story_Svet. Any
		/// other index, including a negative one, falls through the switch and yields an empty
		/// string instead of throwing.
		/// </summary>
		public string GetStringDataByIndex( int index )
		{
			string returnValue = String.Empty;
			switch ( index )
			{
			case 0:
				returnValue = _Story_Jack.ToString();
				break;
			case 1:
				returnValue = _Story_Maromba.ToString();
				break;
			case 2:
				returnValue = _Story_Svet.ToString();
				break;
			case 3:
				returnValue = _Story_Miranda.ToString();
				break;
			case 4:
				returnValue = _Story_Risa.ToString();
				break;
			case 5:
				returnValue = _Story_Sam.ToString();
				break;
			case 6:
				returnValue = _Story_Shao.ToString();
				break;
			case 7:
				returnValue = _Story_Anita.ToString();
				break;
			case 8:
				returnValue = _Story_DBJudge.ToString();
				break;
				
			}
			return returnValue;
		}
	
		/// <summary>
		/// Column names are the field names without the leading underscore, compared
		/// case-sensitively. "Story_Sam" works, while "_Story_Sam" or "story_sam" return an empty
		/// string.
		/// </summary>
		public string GetStringData( string colID )
		{
			string returnValue = String.Empty;
			switch ( colID )
			{
			case "Story_Jack":
				returnValue = _Story_Jack.ToString();
				break;
			case "Story_Maromba":
				returnValue = _Story_Maromba.ToString();
				break;
			case "Story_Svet":
				returnValue = _Story_Svet.ToString();
				break;
			case "Story_Miranda":
				returnValue = _Story_Miranda.ToString();
				break;
			case "Story_Risa":
				returnValue = _Story_Risa.ToString();
				break;
			case "Story_Sam":
				returnValue = _Story_Sam.ToString();
				break;
			case "Story_Shao":
				returnValue = _Story_Shao.ToString();
				break;
			case "Story_Anita":
				returnValue = _Story_Anita.ToString();
				break;
			case "Story_DBJudge":
				returnValue = _Story_DBJudge.ToString();
				break;
				
			}
			return returnValue;
		}
	
		/// <summary>
		/// Produces one brace-wrapped "name : value" pair per column, each followed by a space,
		/// e.g. "{Story_Jack : Maromba} {Story_Maromba : Jack} ..." for the Op_1 row.
		/// </summary>
		public override string ToString()
		{
			string returnValue = String.Empty;
			returnValue += "{Story_Jack : " + _Story_Jack.ToString() + "} ";
			returnValue += "{Story_Maromba : " + _Story_Maromba.ToString() + "} ";
			returnValue += "{Story_Svet : " + _Story_Svet.ToString() + "} ";
			returnValue += "{Story_Miranda : " + _Story_Miranda.ToString() + "} ";
			returnValue += "{Story_Risa : " + _Story_Risa.ToString() + "} ";
			returnValue += "{Story_Sam : " + _Story_Sam.ToString() + "} ";
			returnValue += "{Story_Shao : " + _Story_Shao.ToString() + "} ";
			returnValue += "{Story_Anita : " + _Story_Anita.ToString() + "} ";
			returnValue += "{Story_DBJudge : " + _Story_DBJudge.ToString() + "} ";
			return returnValue;
		}
	}
	
	/// <summary>
	/// Sealed with a private constructor, so the only instance is the one exposed by Instance.
	/// </summary>
	public sealed class G2U_Story : IGoogle2uDB
	{
		/// <summary>
		/// The ordinal of each member, starting at Op_1 = 0 and counting up by one, is used
		/// directly as an index into Rows. Adding, removing or reordering a member without doing
		/// the same to Rows and rowNames makes lookups return the wrong row.
		/// </summary>
		public enum rowIds {
			Op_1 = 0,
			Stage_1,
			Preset_1,
			WwiseVO_1,
			Op_2,
			Stage_2,
			Preset_2,
			WwiseVO_2,
			Op_3,
			Stage_3,
			Preset_3,
			WwiseVO_3,
			Op_4,
			Stage_4,
			Preset_4,
			WwiseVO_4,
			Op_5,
			Stage_5,
			Preset_5,
			WwiseVO_5,
			Op_6,
			Stage_6,
			Preset_6,
			WwiseVO_6,
			Op_7,
			Stage_7,
			Preset_7,
			WwiseVO_7,
			Op_8,
			Stage_8,
			Preset_8,
			WwiseVO_8,
			Op_9,
			Stage_9,
			Preset_9,
			WwiseVO_9,
			Op_10,
			Stage_10,
			Preset_10,
			WwiseVO_10,
		}
			
		/// <summary>
		/// The same 40 names in the same order as rowIds, held as strings.
		/// </summary>
		public string[] rowNames =
		{
			"Op_1",
			"Stage_1",
			"Preset_1",
			"WwiseVO_1",
			"Op_2",
			"Stage_2",
			"Preset_2",
			"WwiseVO_2",
			"Op_3",
			"Stage_3",
			"Preset_3",
			"WwiseVO_3",
			"Op_4",
			"Stage_4",
			"Preset_4",
			"WwiseVO_4",
			"Op_5",
			"Stage_5",
			"Preset_5",
			"WwiseVO_5",
			"Op_6",
			"Stage_6",
			"Preset_6",
			"WwiseVO_6",
			"Op_7",
			"Stage_7",
			"Preset_7",
			"WwiseVO_7",
			"Op_8",
			"Stage_8",
			"Preset_8",
			"WwiseVO_8",
			"Op_9",
			"Stage_9",
			"Preset_9",
			"WwiseVO_9",
			"Op_10",
			"Stage_10",
			"Preset_10",
			"WwiseVO_10",
		};
		/// <summary>
		/// Public and mutable. Every caller shares the single instance, so any change to this list
		/// is seen by all of them and can shift which row an enum value reaches.
		/// </summary>
		public List<G2U_StoryRow> Rows = new List<G2U_StoryRow>();
		
		/// <summary>
		/// Fills Rows in rowIds order. The first argument of each call repeats the row name but is
		/// discarded by the row constructor, so only the call order matters. Some cells hold
		/// comma-separated names such as "Maromba,Shao"; they are stored as one string, and any
		/// splitting is up to the reader.
		/// </summary>
		private G2U_Story()
		{
			Rows.Add( new G2U_StoryRow("Op_1","Maromba","Jack","Miranda","Svet","Ana","Shao","Samuel","Risa","Jack") );
			Rows.Add( new G2U_StoryRow("Stage_1","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort") );
			Rows.Add( new G2U_StoryRow("Preset_1","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard") );
			Rows.Add( new G2U_StoryRow("WwiseVO_1","01","01","01","01","01","01","01","01","01") );
			Rows.Add( new G2U_StoryRow("Op_2","Svet","Samuel","Ana","Shao","Jack","Maromba","Miranda","Svet","Ana") );
			Rows.Add( new G2U_StoryRow("Stage_2","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig") );
			Rows.Add( new G2U_StoryRow("Preset_2","Medium","Medium","Medium","Medium","Medium","Medium","Medium","Medium","Medium") );
			Rows.Add( new G2U_StoryRow("WwiseVO_2","02","02","02","02","02","02","02","02","02") );
			Rows.Add( new G2U_StoryRow("Op_3","Risa","Svet","Maromba","Ana","Samuel","Svet","Risa","Miranda","Maromba") );
			Rows.Add( new G2U_StoryRow("Stage_3","Goryland","Goryland","Goryland","Goryland","Goryland","Goryland","Goryland","Goryland","Goryland") );
			Rows.Add( new G2U_StoryRow("Preset_3","Medium","Medium","Medium","Medium","Medium","Medium","Medium","Medium","Medium") );
			Rows.Add( new G2U_StoryRow("WwiseVO_3","03","03","03","03","03","03","03","03","03") );
			Rows.Add( new G2U_StoryRow("Op_4","Miranda","Risa","Jack","Jack","Maromba","Risa","Ana","Shao","Svet") );
			Rows.Add( new G2U_StoryRow("Stage_4","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet") );
			Rows.Add( new G2U_StoryRow("Preset_4","Medium","Medium","Medium","Medium","Medium","Medium","Medium","Medium","Medium") );
			Rows.Add( new G2U_StoryRow("WwiseVO_4","04","04","04","04","04","04","04","04","04") );
			Rows.Add( new G2U_StoryRow("Op_5","Shao","Miranda","Risa","Maromba","Svet","Ana","Jack","Samuel","Samuel") );
			Rows.Add( new G2U_StoryRow("Stage_5","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig") );
			Rows.Add( new G2U_StoryRow("Preset_5","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard") );
			Rows.Add( new G2U_StoryRow("WwiseVO_5","05","05","05","05","05","05","05","05","05") );
			Rows.Add( new G2U_StoryRow("Op_6","Ana","Shao","Samuel","Samuel","Shao","Miranda","Maromba","Jack","Miranda") );
			Rows.Add( new G2U_StoryRow("Stage_6","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort") );
			Rows.Add( new G2U_StoryRow("Preset_6","Medium","Medium","Medium","Medium","Medium","Medium","Medium","Medium","Medium") );
			Rows.Add( new G2U_StoryRow("WwiseVO_6","06","05","06","06","06","06","06","06","06") );
			Rows.Add( new G2U_StoryRow("Op_7","Samuel","Ana","Shao","Risa","Miranda","Jack","Svet","Maromba","Risa") );
			Rows.Add( new G2U_StoryRow("Stage_7","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet","CrimsonStreet") );
			Rows.Add( new G2U_StoryRow("Preset_7","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard") );
			Rows.Add( new G2U_StoryRow("WwiseVO_7","07","07","07","07","07","07","07","07","07") );
			Rows.Add( new G2U_StoryRow("Op_8","Maromba,Shao","Jack,Miranda","Miranda,Risa","Svet,Maromba","Ana,Svet","Shao,Ana","Samuel,Jack","Risa,Samuel","Shao") );
			Rows.Add( new G2U_StoryRow("Stage_8","Goryland","Goryland","Goryland","Goryland","Goryland","Goryland","Goryland","Goryland","Goryland") );
			Rows.Add( new G2U_StoryRow("Preset_8","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard") );
			Rows.Add( new G2U_StoryRow("WwiseVO_8","08","08","08","08","08","08","08","08","08") );
			Rows.Add( new G2U_StoryRow("Op_9","Jack","Maromba","Svet","Miranda","Risa","Samuel","Shao","Ana","DBJudge") );
			Rows.Add( new G2U_StoryRow("Stage_9","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig","VIPGig") );
			Rows.Add( new G2U_StoryRow("Preset_9","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard") );
			Rows.Add( new G2U_StoryRow("WwiseVO_9","09","09","09","09","09","09","09","09","09") );
			Rows.Add( new G2U_StoryRow("Op_10","DBJudge","DBJudge","DBJudge","DBJudge","DBJudge","DBJudge","DBJudge","DBJudge","Jack,Ana,Maromba,Miranda,Samuel,Risa,Shao,Svet") );
			Rows.Add( new G2U_StoryRow("Stage_10","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort","LastResort") );
			Rows.Add( new G2U_StoryRow("Preset_10","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard","Hard") );
			Rows.Add( new G2U_StoryRow("WwiseVO_10","10","10","10","10","10","10","10","10","10") );
		}
		
		/// <summary>
		/// Holds the instance in a nested class, so the G2U_Story constructor runs once, during the
		/// runtime's type initialization of this nested class.
		/// </summary>
		private class NestedG2U_Story
		{
			internal static readonly G2U_Story instance = new G2U_Story();
		}
		
		/// <summary>
		/// Returns the same object on every call, together with its 40 rows.
		/// </summary>
		public static G2U_Story Instance
		{
			get { return NestedG2U_Story.instance; }
		}
		
		/// <summary>
		/// Enum.Parse is case-sensitive here and also accepts numeric strings. A name that is not a
		/// member, or a null string, raises an ArgumentException (ArgumentNullException derives
		/// from it), which is logged and yields null. A numeric string past the end, such as "40",
		/// makes the list indexer throw ArgumentOutOfRangeException, which is also an
		/// ArgumentException and so is caught the same way. Example: "Stage_2" parses to 5 and
		/// returns Rows[5], the VIPGig row.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{	
			IGoogle2uRow outRow = null;
			try {
			    outRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			} catch (ArgumentException) {
			    UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return outRow;
		}
		/// <summary>
		/// Returns the row typed as the interface. The enum's integer value is the list index, so
		/// WwiseVO_10 (39) gives the last row.
		/// </summary>
		public IGoogle2uRow GetGenRow( rowIds in_RowID )
		{	
			IGoogle2uRow outRow = null;
			try {
				outRow = Rows[ (int) in_RowID ];
			}
			catch ( KeyNotFoundException e ) { 
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message );
			} 
			return outRow;
		}
		
		/// <summary>
		/// Same lookup as the rowIds overload of GetGenRow but typed as G2U_StoryRow, so callers
		/// can read fields such as _Story_Risa directly.
		/// </summary>
		public G2U_StoryRow GetRow(rowIds in_RowID)
		{	
			G2U_StoryRow outRow = null;
			try {
				outRow = Rows[ (int) in_RowID ];
			}
			catch ( KeyNotFoundException e ) { 
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message );
			} 
			return outRow;
		}
		
		/// <summary>
		/// String counterpart of GetRow with the same parsing and logging rules as
		/// GetGenRow(string). It returns null when the name does not resolve.
		/// </summary>
		public G2U_StoryRow GetRow(string in_RowString)
		{	
			G2U_StoryRow outRow = null;
			try {
			    outRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			} catch (ArgumentException) {
			    UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return outRow;
		}
		
	}

}
#pragma warning restore 1591
