/*
 * Holds one row of a single-column text table, returning its text by column index 0 or column name
 * "TEXT", with any other index or name giving an empty string.
 */
using System;

namespace Google2u
{
    [Serializable]
    public class Twitter_enUSRow : IGoogle2uRow
    {
        public string _TEXT;
        public Twitter_enUSRow(string __ID, string __TEXT)
        {
            // The text is trimmed once here, so every accessor returns the trimmed value, and a
            // null __TEXT throws at Trim.
            _TEXT = __TEXT.Trim();
        }

        public int Length { get { return 1; } }
        public string this[int i]
        {
            get { return GetStringDataByIndex(i); }
        }
        public string GetStringDataByIndex(int index)
        {
            string returnValue =  string.Empty;
            switch (index)
            {
                case 0:
                    // Concatenating with "" turns a null _TEXT into an empty string rather than
                    // null.
                    returnValue = _TEXT + "";
                    break;

            }
            return returnValue;
        }
        public string GetStringData(string colID)
        {
            string returnValue = string.Empty;

            // The column name matching is case-sensitive, so "text" falls through to an empty
            // string.
            switch (colID)
            {
                case "TEXT":
                    returnValue = _TEXT + "";
                    break;

            }
            return returnValue;
        }
        public override string ToString()
        {
            string returnValue = string.Empty;

            returnValue += "{TEXT : " + _TEXT + "} ";

            return returnValue;
        }
    }

}
