// Stand-in for UFE's HitBox: one body part's hittable box on a character, placed by the Transform it follows.
using UnityEngine;

[System.Serializable]
public class HitBox
{
	public BodyPart bodyPart;
	public HitBoxType type;
	public Transform position;
	public int state;
	public bool defaultVisibility = true;
}
