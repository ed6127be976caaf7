using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// Google2u DB Interface
	/// </summary>
	/// <remarks>
	/// Implemented for speciic Excel workbooks
	/// </remarks>
	public interface IGoogle2uDB
	{		
		/// <summary>
		/// Gets a row based on the paramater passed as value, where value belongs to the first column of the specific sheet. <br />
		/// GenTypeInRow may be different between rows as some rows don't have all columns <br />
		/// <para> E.g. GenRow row = GetGenRow("RowID");</para>
		/// </summary>
		/// <param name="in_rowString">value belongs to the first column </param>		
		IGoogle2uRow GetGenRow(string in_rowString);
	}

	/// <summary>
	/// Google2u Row Interface
	/// </summary>
	/// <remarks>
	/// Implemented for specific workbooks
	/// </remarks>
	public interface IGoogle2uRow
	{		
		/// <summary>
		/// Gets the row's column data for the column with ID as in_colID. <br />    
		/// <para>E.g. stringData = row.GetStringData("ID");</para>
		/// </summary>
		/// <param name="in_colID">Column ID for the worksheet.</param>
		/// <returns>
		/// <para>Returns the column data as string for the column with ID as in_colID. </para>
		/// <para> Returns empty string "" if the column ID is not found. </para>
		/// <para>Any column data in the sheet will be returned as type string (including numbers)</para>
		/// <para>If column is left empty in the sheet, the value returned will still have the string "Google2u" prepended</para>
		/// <para>E.g. If the value is -1, "-1" along with "Google2u" will be returned. Please see the sample files on how to parse and remove <see cref="Google2u.Google2uDefines.GOOGLE2U_EMPTY_STRING">Google2u.Google2uDefines.GOOGLE2U_EMPTY_STRING</see></para>
		/// <para>Lists are {comma(,) separated} between two {curly braces({})}</para>
		/// <para>E.g {{"Loose EXP", -1, 2, 3.3}}Google2u, {{4},{5},{6}}</para>
		/// </returns>
		string GetStringData(string in_colID);

	} // Google2uRow

}// Google2u
