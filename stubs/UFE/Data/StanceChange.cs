// Stand-in for UFE's StanceChange: a switch to another combat stance on a move's frame.
[System.Serializable]
public class StanceChange
{
	public int castingFrame;
	public CombatStances newStance;
	public bool casted;
}
