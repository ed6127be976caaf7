// Stand-in for UFE's ParticleInfo: which pooled particle to spawn, where (body part and offset), for how long, and whether it follows the body part.
using UnityEngine;

[System.Serializable]
public class ParticleInfo
{
	public string particleName = "";
	public BodyPart bodyPart;
	public Vector3 offSet;
	public float duration;
	public bool stick;
	public bool rotatable;
}
