// Stand-in for UFE's PossibleMoveStates: one state (with distance and jump-arc ranges in percent, and sub-state flags) in which a move may run.
[System.Serializable]
public class PossibleMoveStates
{
	public PossibleStates possibleState;
	public int proximityRangeBegins;
	public int proximityRangeEnds = 100;
	public int jumpArcBegins;
	public int jumpArcEnds = 100;
	public bool standBy = true;
	public bool movingForward = true;
	public bool movingBack = true;
	public bool blocking;
	public bool stunned;
}
