/*
 * Holds one trimmed text column and returns it by position, by column name or as a formatted
 * string; any lookup that misses gives an empty string.
 */
using System;
namespace Google2u
{
    [Serializable]
    public class enUSRow : IGoogle2uRow
    {
        public string _TEXT;
        public enUSRow(string __ID, string __TEXT)
        {
            // Trimming here means every accessor returns the text without surrounding whitespace;
            // a null text throws.
            this._TEXT = __TEXT.Trim();
        }
        public int Length { get { return 1; } }
        public string this[int i] //Indexer
        {
            get { return GetStringDataByIndex(i); }
        }
        public string GetStringDataByIndex(int index)
        {
            string value = string.Empty;
            // Only index 0 maps to the text, so any other index, such as 1 or -1, returns empty.
            switch (index)
            {
                case 0:
                    value = this._TEXT.ToString();
                    break;
                default:
                    break;
            }
            return value;
        }
        public string GetStringData(string colID)
        {
            string value = string.Empty;
            // The match is case-sensitive: "TEXT" returns the text, "text" returns empty.
            switch (colID)
            {
                case "TEXT":
                    value = this._TEXT.ToString();
                    break;
            }
            return value;
        }
        public override string ToString()
        {
            string value = string.Empty;
            // For text "Hi" this gives "{TEXT : Hi} " with a trailing space.
            value += "{TEXT : " + this._TEXT.ToString() + "} ";
            return value;
        }
    }
}
