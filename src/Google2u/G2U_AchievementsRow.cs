/*
 * Represents one row of an achievements sheet as six trimmed string columns, with no parsing into
 * numbers. Columns can be read in constructor order by position (0 to 5) or by their sheet names
 * without the underscore, and ToString prints all six.
 */
namespace Google2u
{
	[System.Serializable]
	public class G2U_AchievementsRow: IGoogle2uRow
	{
		#region Members
		public string _Name;
		public string _Description;
		public string _award_firstTimeFans;
		public string _award_otherTimesFans;
		public string _achiev_fans;
		public string _achiev_progress;
		#endregion
		
		#region Constructors
		/// <summary>
		/// __ID is ignored, and each other argument must be non-null because Trim is called on all
		/// of them.
		/// </summary>
		public G2U_AchievementsRow( string __ID, string __Name, string __Description, string __award_firstTimeFans, string __award_otherTimesFans, string __achiev_fans, string __achiev_progress )
		{
			_Name = __Name.Trim();
			_Description = __Description.Trim();
			_award_firstTimeFans = __award_firstTimeFans.Trim();
			_award_otherTimesFans = __award_otherTimesFans.Trim();
			_achiev_fans = __achiev_fans.Trim();
			_achiev_progress = __achiev_progress.Trim();
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Six columns, so valid indexes are 0 to 5; index 2 returns _award_firstTimeFans.
		/// </summary>
		public int Length { get { return (int)6; } }
		public string this [int i] { get { return GetStringDataByIndex(i); } }
		#endregion
		
		#region Accessors
		/// <summary>
		/// Out-of-range indexes return an empty string rather than throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string data = string.Empty;
			switch (index)
			{
				case 0:
					data = _Name.ToString();
					break;
				case 1:
					data = _Description.ToString();
					break;
				case 2:
					data = _award_firstTimeFans.ToString();
					break;
				case 3:
					data = _award_otherTimesFans.ToString();
					break;
				case 4:
					data = _achiev_fans.ToString();
					break;
				case 5:
					data = _achiev_progress.ToString();
					break;
			}
			return data;
		}
		/// <summary>
		/// Keys are case-sensitive; for example "achiev_fans" matches but "Achiev_fans" returns
		/// empty.
		/// </summary>
		public string GetStringData(string colID)
		{
			string data = string.Empty;
			switch (colID)
			{
				case "Name":
					data = _Name.ToString();
					break;
				case "Description":
					data = _Description.ToString();
					break;
				case "award_firstTimeFans":
					data = _award_firstTimeFans.ToString();
					break;
				case "award_otherTimesFans":
					data = _award_otherTimesFans.ToString();
					break;
				case "achiev_fans":
					data = _achiev_fans.ToString();
					break;
				case "achiev_progress":
					data = _achiev_progress.ToString();
					break;
			}
			return data;
		}
		/// <summary>
		/// Joins all six columns as "{Name : …} " segments in index order, ending with a space.
		/// </summary>
		public override string ToString ()
		{
			string data = string.Empty;
			data = data + "{Name : " + _Name.ToString() + "} ";
			data = data + "{Description : " + _Description.ToString() + "} ";
			data = data + "{award_firstTimeFans : " + _award_firstTimeFans.ToString() + "} ";
			data = data + "{award_otherTimesFans : " + _award_otherTimesFans.ToString() + "} ";
			data = data + "{achiev_fans : " + _achiev_fans.ToString() + "} ";
			data = data + "{achiev_progress : " + _achiev_progress.ToString() + "} ";
			return data;
		}
		#endregion
	}
}
