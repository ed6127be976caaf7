// Stand-in for UFE's FrameLink: a frame window of a move in which other moves may follow it (chains, cancels, counter moves).
[System.Serializable]
public class FrameLink
{
	public LinkType linkType;
	public int activeFramesBegins;
	public int activeFramesEnds;
	public bool allowBuffer;
	public bool ignoreInputs;
	public bool ignorePlayerConditions;
	public bool onStrike;
	public bool onBlock;
	public bool onParry;
	public int nextMoveStartupFrame = 1;
	public CounterMoveType counterMoveType;
	public MoveInfo counterMoveFilter;
	public bool anyHitStrength;
	public HitStrengh hitStrength;
	public bool anyStrokeHitBox;
	public HitBoxType hitBoxType;
	public bool anyHitType;
	public HitType hitType;
	public bool disableHitImpact;
	public MoveInfo[] linkableMoves = new MoveInfo[0];
	public bool cancelable;
	public bool counterCancelable;
}
