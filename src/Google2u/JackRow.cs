// The row of the Google2u table Jack (missing from src): one COMBO cell, a count or a comma-separated button list.
namespace Google2u
{
	[System.Serializable]
	public class JackRow : IGoogle2uRow
	{
		public string _COMBO;

		public JackRow(string __ID, string __COMBO)
		{
			_COMBO = __COMBO.Trim();
		}

		public string GetStringData(string colID)
		{
			return colID == "COMBO" ? _COMBO : string.Empty;
		}
	}
}
