// Stand-in for UFE's guts-move options of a move: whether the move freezes both fighters as a guts move, for how long, and its hit state.
[System.Serializable]
public class GutsMoveOption
{
	public bool useGutsMoveOption;
	public float FreezeTime;
	public bool freezeConfirmed;
	public bool hittedGutsMove;
}
