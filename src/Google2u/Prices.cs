/*
 * Defines a one-column row that keeps a start price as trimmed text, plus a table of 11 such rows
 * keyed by category and reached only through a shared Instance. The rowIds enumeration, rowNames
 * and the constructor's Add order line up, so an id's enum value is its index into Rows. String
 * lookups parse the name into that enum first, and log and return null when that fails.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class PricesRow : IGoogle2uRow
	{
		/// <summary>
		/// The price stays a string, such as "15000", so any numeric use has to parse it.
		/// </summary>
		public string _STARTPRICE;
		public PricesRow(
			string __ID,
			string __STARTPRICE			)
		{
			// __ID is not stored, so a row does not know its own id. Trim on a null price would
			// throw NullReferenceException.
			_STARTPRICE = __STARTPRICE.Trim();
		}

		public int Length
		{
			get
			{
				return 1;
			}
		}

		public string this[int i]
		{
			get{
				return GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// Index 0 returns the price. Any other index falls through the switch and yields an empty
		/// string instead of throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string Result = string.Empty;
			switch (index)
			{
				case 0: Result = _STARTPRICE.ToString(); break;
			}
			return Result;
		}

		/// <summary>
		/// The column name is matched case-sensitively: "STARTPRICE" returns the value, while
		/// "startprice" or any other name returns an empty string.
		/// </summary>
		public string GetStringData( string colID )
		{
			string Result = string.Empty;
			switch (colID)
			{
				case "STARTPRICE": Result = _STARTPRICE.ToString(); break;
			}
			return Result;
		}
		public override string ToString()
		{
			string Result = string.Empty;
			Result += "{" + "STARTPRICE : " + _STARTPRICE.ToString()  + "} ";
			return Result;
		}
	}
    public sealed class Prices : IGoogle2uDB
    {
		public string[] rowNames = { "gamemode", "imagecharacter", "imagestage", "imageothers", "cutscenevideo", "cutsceneaudio", "audioothers", "skins", "music", "voicescharacter", "gutsteam" };
		public List<PricesRow> Rows = new List<PricesRow>();
        
        /// <summary>
        /// The Add order fixes the indices: gamemode is Rows[0] with "15000", and gutsteam is
        /// Rows[10] with "1750".
        /// </summary>
        private Prices()
        {
			Rows.Add(new PricesRow("gamemode", "15000"));
			Rows.Add(new PricesRow("imagecharacter", "2250"));
			Rows.Add(new PricesRow("imagestage", "1750"));
			Rows.Add(new PricesRow("imageothers", "2500"));
			Rows.Add(new PricesRow("cutscenevideo", "25000"));
			Rows.Add(new PricesRow("cutsceneaudio", "1450"));
			Rows.Add(new PricesRow("audioothers", "2350"));
			Rows.Add(new PricesRow("skins", "12000"));
			Rows.Add(new PricesRow("music", "7500"));
			Rows.Add(new PricesRow("voicescharacter", "2350"));
			Rows.Add(new PricesRow("gutsteam", "1750"));
		}

        public static Prices Instance
        {
            get
            {
                return NestedPrices.instance;
            }
        }

        /// <summary>
        /// Enum.Parse maps "music" to 8, so this returns Rows[8]. An unknown name, null, or a
        /// number past 10 ends in an ArgumentException subtype, which is logged before null is
        /// returned.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow Result = null;
            try
            {
                Result = Rows[(int)Enum.Parse(typeof(Prices.rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return Result;
        }

        public IGoogle2uRow GetGenRow(Prices.rowIds in_RowID)
        {
            IGoogle2uRow Result = null;
            try
            {
                Result = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return Result;
        }

        public PricesRow GetRow(Prices.rowIds in_RowID)
        {
            PricesRow Result = null;
            try
            {
                Result = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return Result;
        }

		public PricesRow GetRow(string in_RowString)
		{
			PricesRow Result = null;
			try
			{
				Result = Rows[(int)Enum.Parse(typeof(Prices.rowIds),in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return Result;
		}

        /// <summary>
        /// The values 0 to 10 are used as list indices, so this order must stay in step with the
        /// constructor's Add calls.
        /// </summary>
        public enum rowIds
        {
			gamemode,
			imagecharacter,
			imagestage,
			imageothers,
			cutscenevideo,
			cutsceneaudio,
			audioothers,
			skins,
			music,
			voicescharacter,
			gutsteam
        };

		private class NestedPrices
		{
			internal static readonly Prices instance = new Prices();
		}
	}
}
