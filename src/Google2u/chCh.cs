/*
 * Looks up table rows by rowIds value or by member name, casting the enum to an int index into
 * Rows. On failure each lookup logs a Unity error and returns null instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
public sealed partial class chCh : IGoogle2uDB
{
	public static chCh Instance { get { return NestedchCh.instance; } }
	
	public IGoogle2uRow GetGenRow(string in_RowString) 
	{
		IGoogle2uRow returnRow = null;
	
		try {
			// Enum.Parse turns the name into its rowIds member. A member whose value is 3 reads
			// Rows[3]; an unknown, empty or null name raises an ArgumentException, which is caught
			// below.
			returnRow = Rows[(int)System.Enum.Parse(typeof(chCh.rowIds), in_RowString)];
		}
		catch(System.ArgumentException) {
			Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
		}	
		
		return returnRow;
	}
	
	public IGoogle2uRow GetGenRow(chCh.rowIds in_RowID) 
	{
		IGoogle2uRow returnRow = null;
	
		try {
			returnRow = Rows[(int)in_RowID];
		}
		catch(System.Collections.Generic.KeyNotFoundException exception) {
			Debug.LogError(in_RowID+" not found: "+exception.Message);
		}	
		
		return returnRow;
	}
	
	public chChRow GetRow(chCh.rowIds in_RowID) 
	{
		chChRow returnRow = null;
		
		try {
			returnRow = Rows[(int)in_RowID];
		}
		catch(System.Collections.Generic.KeyNotFoundException exception) {
			Debug.LogError(in_RowID+" not found: "+exception.Message);
		}		
				
		return returnRow;
	}	
	
	public chChRow GetRow(string in_RowString) 
	{ 
		chChRow returnRow = null;
		
		try 
		{
			returnRow = Rows[(int)System.Enum.Parse(typeof(chCh.rowIds), in_RowString)];
		}
		catch(System.ArgumentException) 
		{
			Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
		}
	
		return returnRow;
	}
	
	private class NestedchCh
	{
		internal static readonly chCh instance;
		
		static NestedchCh()
		{
			// The runtime runs this static constructor once, on first use of Instance, so the
			// shared object is built lazily and only once.
			instance = new chCh();
		}
	}
	
}
}
