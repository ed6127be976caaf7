// The accessor half of the Google2u table esLA (missing from src), as enUS.cs has it for enUS.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// Representation class of the .tsv file esLA
	/// </summary>
	public sealed partial class esLA : IGoogle2uDB
	{
		public static esLA Instance
		{
			get {
				return NestedesLA.instance;
			}
		}

				public IGoogle2uRow GetGenRow(String in_RowString)
		{
			IGoogle2uRow ret = null;
			try
			{
				// The name must match a rowIds member exactly, case included; an unknown name is
				// logged and gives null. A numeric string also parses, so Rows could throw a
				// different exception that this catch does not handle.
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

		public esLARow GetRow(rowIds in_RowID)
		{
			esLARow ret = null;

			try
			{
				// Only KeyNotFoundException is caught and logged; any other failure from Rows
				// propagates to the caller.
				ret = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}

			return ret;
		}

		public esLARow GetRow(String in_RowString)
		{
			esLARow ret = null;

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

		class NestedesLA
		{
			static NestedesLA()
			{
			}

			/// <summary>
			/// Built on first touch of NestedesLA; the empty static constructor keeps that lazy
			/// instead of letting the runtime run the initializer earlier.
			/// </summary>
			internal static readonly esLA instance = new esLA();
		}
	}
}
