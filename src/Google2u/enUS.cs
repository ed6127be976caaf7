/*
 * Gives access to the one shared enUS table and looks up its rows by rowIds value or by member
 * name. Instance reads the nested class's static field, so the table is built on first access.
 * Each getter casts the id to an int and indexes Rows. If a name fails to parse, the getter logs
 * an error and returns null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// Representation class of the .tsv file enUS
	/// </summary>
	public sealed partial class enUS : IGoogle2uDB
	{
		public static enUS Instance
		{
			get {
				return NestedenUS.instance;
			}
		}

				public IGoogle2uRow GetGenRow(String in_RowString)
		{
			IGoogle2uRow ret = null;
			try
			{
				// Enum.Parse also accepts a numeric string such as "12", which reaches Rows[12]. A
				// null name, or a number past the end of the list, throws a subclass of
				// ArgumentException, so it is caught, logged, and null is returned.
				ret = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return ret;
		}

		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow ret = null;
			try
			{
				ret = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return ret;
		}

		public enUSRow GetRow(rowIds in_RowID)
		{
			enUSRow ret = null;

			try
			{
				ret = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}

			return ret;
		}

		public enUSRow GetRow(String in_RowString)
		{
			enUSRow ret = null;

			try
			{
				ret = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}

			return ret;
		}

		class NestedenUS
		{
			static NestedenUS()
			{
			}

			internal static readonly enUS instance = new enUS();
		}
	}
}
