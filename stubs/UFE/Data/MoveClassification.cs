// Stand-in for UFE's MoveClassification: the category of a move (normal, special, guts, ...).
[System.Serializable]
public class MoveClassification
{
	public MoveCategory moveCategory;
}
