/*
 * Serves rows of one shared ptBR table, looked up either by a rowIds value or by the text name of
 * one. Either way, the enum value cast to int is the index into Rows. A lookup that fails with the
 * caught exception is logged and returns null.
 */
namespace Google2u
{
	using System.Collections.Generic;
	using UnityEngine;

	public sealed partial class ptBR : IGoogle2uDB
	{
        /// <summary>
        /// Holds the single ptBR instance, so every read of Instance returns that same object.
        /// </summary>
        private class NestedptBR
        {
            internal static readonly ptBR instance = new ptBR();
        }

        public static ptBR Instance
        {
            get
            {
                return NestedptBR.instance;
            }
        }

	    public IGoogle2uRow GetGenRow(string inRowString)
	    {
	        IGoogle2uRow returnRow = null;
	        try
	        {
	            // Enum.Parse turns a member name into its rowIds value. An unknown name throws
	            // ArgumentException, which ends here as a logged error and a null result.
	            returnRow = Rows[(int)System.Enum.Parse(typeof(rowIds), inRowString)];
	        }
	        catch (System.ArgumentException)
	        {
	            Debug.LogError(inRowString + " is not a member of the rowIds enumeration.");
	        }
	        return returnRow;
	    }

	    public IGoogle2uRow GetGenRow(rowIds inRowID)
	    {
	        IGoogle2uRow returnRow = null;

	        try
	        {
	            returnRow = Rows[(int)inRowID];
	        }
	        catch (KeyNotFoundException Ex)
	        {
	            Debug.LogError(inRowID + " not found: " + Ex.Message);
	        }
	        return returnRow;
	    }

	    /// <summary>
	    /// Does the same lookup as GetGenRow, but returns the row typed as ptBRRow.
	    /// </summary>
	    public ptBRRow GetRow(rowIds inRowID)
		{
			ptBRRow returnRow = null;

			try
			{
				returnRow = Rows[(int)inRowID];
			}
			catch(KeyNotFoundException Ex)
			{
				Debug.LogError(inRowID + " not found: " + Ex.Message);
			}
			return returnRow;
		}
		public ptBRRow GetRow(string inRowString)
		{
			ptBRRow returnRow = null;
			try
			{
				returnRow = Rows[(int)System.Enum.Parse(typeof(rowIds), inRowString)];
			}
			catch(System.ArgumentException)
			{
				Debug.LogError(inRowString + " is not a member of the rowIds enumeration.");
			}
			return returnRow;
		}
	}
}
