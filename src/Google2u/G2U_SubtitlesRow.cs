/*
 * Defines a serializable row type with two trimmed text cells, a start time and an end time. The
 * cells can be read by index, by column name or as one formatted string through the IGoogle2uRow
 * members.
 */
#pragma warning disable 1591

namespace Google2u
{
	using System;
	using UnityEngine;
	using Google2u;

	[Serializable()]
	public class G2U_SubtitlesRow : IGoogle2uRow
	{
		public string _TimeStart;
		public string _TimeEnd;
		
		/// <summary>
		/// __ID is not stored. Both times are kept as trimmed strings, not parsed as numbers, and a
		/// null argument throws a NullReferenceException on Trim.
		/// </summary>
		public G2U_SubtitlesRow(string __ID, string __TimeStart, string __TimeEnd )
		{
			this._TimeStart = __TimeStart.Trim();
			this._TimeEnd = __TimeEnd.Trim();
		}
		
		public int Length
		{
			get { return 2; }
		}
		
		public string this [int i]
		{
			get	{ 	return GetStringDataByIndex( i );	}
		}
			
		/// <summary>
		/// Index 0 is the start and 1 the end; any other index returns an empty string.
		/// </summary>
		public string GetStringDataByIndex( int index )
		{
			string returnValue = String.Empty;
			switch ( index )
			{
			case 0:
				returnValue = _TimeStart.ToString();
				break;
			case 1:
				returnValue = _TimeEnd.ToString();
				break;
				
			}
			return returnValue;
		}
	
		/// <summary>
		/// Accepts exactly "TimeStart" or "TimeEnd"; any other name returns an empty string.
		/// </summary>
		public string GetStringData( string colID )
		{
			string returnValue = String.Empty;
			switch ( colID )
			{
			case "TimeStart":
				returnValue = _TimeStart.ToString();
				break;
			case "TimeEnd":
				returnValue = _TimeEnd.ToString();
				break;
				
			}
			return returnValue;
		}
	
		public override string ToString()
		{
			string returnValue = String.Empty;
			returnValue += "{TimeStart : " + _TimeStart.ToString() + "} ";
			returnValue += "{TimeEnd : " + _TimeEnd.ToString() + "} ";
			return returnValue;
		}
	}
	
}
#pragma warning restore 1591
