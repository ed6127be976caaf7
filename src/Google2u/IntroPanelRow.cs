// The row of the Google2u table IntroPanel (missing from src): a character's intro-panel text keys and icon names.
namespace Google2u
{
	/// <summary>
	/// Built from the character's key prefix in the UI text table: _AGE is "&lt;prefix&gt;_age" and
	/// so on for the content and phrase columns, the panel titles are the shared keys ("age",
	/// "occupation", ...) of the content they head, and the icon columns hold the row key.
	/// </summary>
	[System.Serializable]
	public class IntroPanelRow : IGoogle2uRow
	{
		public string _PHRASE1;
		public string _PHRASE2;
		public string _PHRASE3;
		public string _PHRASE4;
		public string _AGE;
		public string _COUNTRY;
		public string _OCCUPATION;
		public string _RIVAL;
		public string _POPULARITY;
		public string _WEAPON1;
		public string _WEAPON2;
		public string _HEIGHT;
		public string _WEIGHT;
		public string _PANEL1INFO1;
		public string _PANEL1INFO2;
		public string _PANEL2INFO1;
		public string _PANEL2INFO2;
		public string _PANEL3INFO1;
		public string _PANEL3INFO2;
		public string _PANEL4INFO1;
		public string _PANEL4INFO2;
		public string _FLAGICON;
		public string _RIVALICON;
		public string _WEAPONICON;

		public IntroPanelRow(string __ID, string __PREFIX)
		{
			_PHRASE1 = __PREFIX + "_phrase1";
			_PHRASE2 = __PREFIX + "_phrase2";
			_PHRASE3 = __PREFIX + "_phrase3";
			_PHRASE4 = __PREFIX + "_phrase4";
			_AGE = __PREFIX + "_age";
			_COUNTRY = __PREFIX + "_country";
			_OCCUPATION = __PREFIX + "_occupation";
			_RIVAL = __PREFIX + "_rival";
			_POPULARITY = __PREFIX + "_popularity";
			_WEAPON1 = __PREFIX + "_weapon1";
			_WEAPON2 = __PREFIX + "_weapon2";
			_HEIGHT = __PREFIX + "_height";
			_WEIGHT = __PREFIX + "_weight";
			_PANEL1INFO1 = "age";
			_PANEL1INFO2 = "country";
			_PANEL2INFO1 = "occupation";
			_PANEL2INFO2 = "rival";
			_PANEL3INFO1 = "popularity";
			_PANEL3INFO2 = "weapon1";
			_PANEL4INFO1 = "occupation";
			_PANEL4INFO2 = "weapon2";
			_FLAGICON = __ID;
			_RIVALICON = __ID;
			_WEAPONICON = __ID;
		}

		public string GetStringData(string colID)
		{
			System.Reflection.FieldInfo field = GetType().GetField("_" + colID);
			return field != null ? (string)field.GetValue(this) : string.Empty;
		}
	}
}
