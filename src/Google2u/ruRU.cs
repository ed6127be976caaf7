/*
 * Holds a single shared instance of the Russian row table and looks rows up either by rowIds value
 * or by a member name. Name lookups parse the string into rowIds, and the resulting integer
 * indexes Rows. Failed lookups are logged to the Unity console and return null.
 */
namespace Google2u {
	// GENERATED CODE
	public sealed partial class ruRU : IGoogle2uDB {
		public static ruRU Instance {
			get {
				// The nested class's explicit static constructor delays building the instance
				// until this getter first runs.
				return NestedruRU.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString) {
			IGoogle2uRow retRow = null;
			try {
				// Enum.Parse is case-sensitive and also accepts numeric text such as "3". An
				// unknown name or null throws ArgumentException, which is caught here.
				retRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			} catch (System.ArgumentException) {
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return retRow;
		}
		
		public IGoogle2uRow GetGenRow(rowIds in_RowID) {
			IGoogle2uRow retRow = null;
			try {
				// Only KeyNotFoundException is caught, so other indexing failures propagate to the
				// caller.
				retRow = Rows[(int)in_RowID];
			} catch (System.Collections.Generic.KeyNotFoundException notFoundEx) {
				UnityEngine.Debug.LogError(in_RowID + " not found: " + notFoundEx.Message);
			}
			
			return retRow;
		}

		public ruRURow GetRow(rowIds in_RowID) {
			ruRURow retRow = null;
			try {
				retRow = Rows[(int)in_RowID];
			} catch (System.Collections.Generic.KeyNotFoundException notFoundEx) {
				UnityEngine.Debug.LogError(in_RowID + " not found: " + notFoundEx.Message);
			}
			
			return retRow;
		}
		
		public ruRURow GetRow(string in_RowString) {
			ruRURow retRow = null;
			try {
				retRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			} catch (System.ArgumentException) {
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return retRow;
		}
		
		private class NestedruRU {
			static NestedruRU()
			{}
			internal static readonly ruRU instance = new ruRU();
		}
	} // class ruRU
} // Google2u
