// Stand-in for UFE's AppliedForce: a push a move applies to its own fighter on a frame.
using UnityEngine;

[System.Serializable]
public class AppliedForce
{
	public int castingFrame;
	public bool resetPreviousHorizontal;
	public bool resetPreviousVertical;
	public Vector2 force;
	public bool casted;
}
