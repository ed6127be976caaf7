// Stand-in for UFE's attached effect of a move: an effect on the character switched on and off at two frames of the move.
[System.Serializable]
public class MoveAttachedEffect
{
	public string attachedEffectID;
	public int activationFrame;
	public int deactivationFrame;
}
