/*
 * Holds one row of single-column text data and exposes its one TEXT value by position, by column
 * name and as a formatted string; the constructor trims the value once, so every accessor returns
 * the trimmed text.
 */
namespace Google2u
{
    using System; 
    using UnityEngine; 
    #pragma warning disable 162
    #pragma warning disable 219
    #pragma warning disable 414
    
    [Serializable]
    public class ptBRRow : IGoogle2uRow
    {
        public string _TEXT;
        public ptBRRow(string __ID, string __TEXT)
        {
            // Trimming happens here, so stored text never has surrounding whitespace; a null
            // __TEXT throws at Trim.
            this._TEXT = __TEXT.Trim();
        }
        
        /// <summary>
        /// Column count for the google2unity Rows.
        /// </summary>
        public int Length
        {
            get
            {
                // Fixed at 1 to match the single TEXT column, so valid indexes run from 0 to
                // Length - 1.
                return 1;
            }
        }
        
        public string this[int i]
        {
            get
            {
                return GetStringDataByIndex(i);
            }
        }
        public string GetStringDataByIndex(int index)
        {
            string val = string.Empty;
            // Only index 0 maps to TEXT; any other index, negatives included, falls through and
            // returns the empty string instead of throwing.
            switch (index)
            {
                case 0:
                    val = _TEXT.ToString();
                    break;
            }
            return val;
        }
        /// <summary>
        /// Returns the value of the passed in column for this row
        /// </summary>
        public string GetStringData(string colID)
        {
            string val = string.Empty;
            // The match is exact and case-sensitive, so "text" or " TEXT" returns the empty
            // string.
            switch (colID)
            {
                case "TEXT":
                    val = _TEXT.ToString();
                    break;
            }
            return val;
        }
        
        public override string ToString()
        {
            string str = string.Empty;
            // For a _TEXT of "Olá" this builds "{TEXT : Olá} ", trailing space included.
            str = (str + ("{TEXT : " + (_TEXT.ToString() + "} ")));
            return str;
        }
    }
}
#pragma warning restore 162
#pragma warning restore 219
#pragma warning restore 414
