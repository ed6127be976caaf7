/*
 * Holds one stage row's two trimmed text columns, readable by position, by column name or as a
 * combined string.
 */
using UnityEngine;

namespace Google2u
{
	[System.Serializable] 
	public class StagesPanelRow : IGoogle2uRow
	{
		public string _HAZARDS;
		public string _OBJECTS;
	
		/// <summary>
		/// The row id is accepted but not stored; Trim on a null argument throws
		/// NullReferenceException.
		/// </summary>
		public StagesPanelRow( string __ID, string __HAZARDS, string __OBJECTS)
		{
			_HAZARDS = __HAZARDS.Trim();
			_OBJECTS = __OBJECTS.Trim();
		}
		
		public int Length
		{ 
			get { return 2; } 
		} 
		public string this[int i] 
		{ 
			get { return GetStringDataByIndex(i); } 
		}
		
		/// <summary>
		/// Index 0 is HAZARDS and 1 is OBJECTS; any other index returns an empty string rather than
		/// throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string str=string.Empty;
			switch (index)
			{
				case 0:
					str=_HAZARDS.ToString();
					break;

				case 1:
					str=_OBJECTS.ToString();
					break;

			}
			return str;
		}
		
		public string GetStringData(string colID)
		{
			string str=string.Empty;
			switch (colID)
			{
				case "HAZARDS":
					str=_HAZARDS.ToString();
					break;

				case "OBJECTS":
					str=_OBJECTS.ToString();
					break;

			}
			return str;
		}

		public override string ToString() 
		{
			string str=string.Empty;
			str=str+"{HAZARDS : " + _HAZARDS.ToString() + "} ";
			str=str+"{OBJECTS : " + _OBJECTS.ToString() + "} ";
			return str;
		}
	}
	
}
