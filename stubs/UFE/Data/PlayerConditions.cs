// Stand-in for UFE's PlayerConditions: the basic moves and states a fighter must be in for a move or hit to apply.
[System.Serializable]
public class PlayerConditions
{
	public BasicMoveReference[] basicMoveLimitation = new BasicMoveReference[0];
	public PossibleMoveStates[] possibleMoveStates = new PossibleMoveStates[0];
}
