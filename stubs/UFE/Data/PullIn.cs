// Stand-in for UFE's PullIn: a hit's pull of one fighter towards a body part of the other.
using UnityEngine;

[System.Serializable]
public class PullIn
{
	public int speed;
	public bool forceStand;
	public BodyPart characterBodyPart;
	public BodyPart enemyBodyPart;
	public float targetDistance;
	public Vector3 position;
}
