// Stand-in for UFE's InvincibleBodyParts: frames of a move in which some hit boxes (or all) cannot be hit.
[System.Serializable]
public class InvincibleBodyParts
{
	public int activeFramesBegin;
	public int activeFramesEnds;
	public bool completelyInvincible;
	public HitBox[] hitBoxes = new HitBox[0];
	public bool ignoreBodyColliders;
}
