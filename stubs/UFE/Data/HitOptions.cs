// Stand-in for UFE's hit options (GlobalInfo.hitOptions): the effects of each hit strength and how hit stun behaves.
[System.Serializable]
public class HitOptions
{
	public HitTypeOptions weakHit = new HitTypeOptions();
	public HitTypeOptions mediumHit = new HitTypeOptions();
	public HitTypeOptions heavyHit = new HitTypeOptions();
	public HitTypeOptions crumpleHit = new HitTypeOptions();
	public HitTypeOptions spinHit = new HitTypeOptions();
	public HitTypeOptions spinKnockdownHit = new HitTypeOptions();
	public HitTypeOptions customHit1 = new HitTypeOptions();
	public HitTypeOptions customHit2 = new HitTypeOptions();
	public HitTypeOptions customHit3 = new HitTypeOptions();
	public bool resetAnimationOnHit;
	public bool useHitStunDeceleration;
}
