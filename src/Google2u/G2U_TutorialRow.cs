// The row of the Google2u table G2U_Tutorial (missing from src): a tutorial section or one of its lessons.
namespace Google2u
{
	/// <summary>
	/// One tutorial table row: section rows set the lesson count and fighters, lesson rows the
	/// type, goals, timings and start positions; GetStringData reads any field by column name.
	/// </summary>
	[System.Serializable]
	public class G2U_TutorialRow : IGoogle2uRow
	{
		public int _Number_SubTutorials;
		public string _Tutorial_CharP1 = string.Empty;
		public string _Tutorial_CharP2 = string.Empty;
		public string _SubTutorial_Type = string.Empty;
		public int _Number_Checkpoints;
		public float _TimeHeld_Action;
		public int _Count_Action;
		public float _TimeBetweenOp_Action;
		public float _MaxDistanceOp_Action;
		public float _ReactionRate_Action;
		public float _TimeEarly_Action;
		public float _TimeLate_Action;
		public float _P1_XPosition;
		public float _P1_YPosition;
		public float _P2_XPosition;
		public float _P2_YPosition;

		public string GetStringData(string colID)
		{
			// Column "P1_XPosition" reads field _P1_XPosition; an unknown name gives an empty
			// string.
			System.Reflection.FieldInfo field = GetType().GetField("_" + colID);
			// Invariant culture writes -0.75 with a dot in any locale.
			return field != null ? System.Convert.ToString(field.GetValue(this), System.Globalization.CultureInfo.InvariantCulture) : string.Empty;
		}
	}
}
