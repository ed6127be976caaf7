// Stand-in for UFE's BlockArea: the area and frames of a move in which the opponent may block it.
using UnityEngine;

[System.Serializable]
public class BlockArea
{
	public int activeFramesBegin;
	public int activeFramesEnds;
	public BodyPart bodyPart;
	public HitBoxShape shape;
	public Rect rect;
	public bool followXBounds;
	public bool followYBounds;
	public float radius;
	public Vector2 offSet;
	public Vector3 position;
}
