// Stand-in for UFE's Projectile: a pooled projectile a move casts on a frame: where it spawns, how it flies (angle, speed, life time), its hit area and hit, trigger and gauge gains.
using UnityEngine;

[System.Serializable]
public class Projectile
{
	public int castingFrame;
	public string projectileName;
	public ProjectilePoolType poolType;
	public ProjectileTriggerType triggerType;
	public BodyPart bodyPart;
	public bool fixedZAxis;
	public Vector3 visualRotation;
	public float directionAngle;
	public float speed;
	public float duration;
	public HurtBox hurtBox = new HurtBox();
	public Hit hit = new Hit();
	public string particleNameOnHit;
	public float particleTimeOnHit;
	public string particleNameOnBlock;
	public float particleTimeOnBlock;
	public float gaugeGainOnHit;
	public float gaugeGainOnBlock;
	public float opGaugeGainOnHit;
	public float opGaugeGainOnBlock;
	public float opGaugeGainOnParry;
	public int originalPlayer;
	public bool casted;
}
