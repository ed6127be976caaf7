/*
 * Holds one row with a single trimmed TEXT value, readable by column index 0 or by the column name
 * "TEXT", with an empty string for any other index or name.
 */
namespace Google2u {

[System.Serializable]
public class Twitter_ruRURow : IGoogle2uRow {

	public string _TEXT;


		public Twitter_ruRURow(string __ID, string __TEXT) {
		// The ID argument is not stored, and the text must be non-null because Trim is called on
		// it.
		this._TEXT = __TEXT.Trim();

	}


	public int Length	{ 
		get  { 
			return 1; 
		} 
}

		public string this[int i]	{ 
		get  { 
			return GetStringDataByIndex(i); 
		} 
	}

	public string GetStringDataByIndex(int index)	{

		string str = string.Empty;

		switch(index) {
					case 0:
			str = this._TEXT.ToString();
			break;
			}

		return str;
	}

	public string GetStringData(string colID) {

		string str = string.Empty;

		// Name matching is exact and case-sensitive, so "text" returns an empty string.
		switch(colID) {
										case "TEXT":
			str = this._TEXT.ToString();
			break;
			}

		return str;
	}

	public override string ToString() {
		string str = string.Empty;
		str = str + "{TEXT : " + this._TEXT.ToString() + "} ";
		return(str);
	}
}

}
