// Stand-in for UFE's ArmorOptions: frames of a move in which it absorbs a number of hits and part of their damage.
[System.Serializable]
public class ArmorOptions
{
	public int activeFramesBegin;
	public int activeFramesEnds;
	public int hitAbsorption;
	public float damageAbsorption;
	public bool overrideHitEffects;
	public HitTypeOptions hitEffects = new HitTypeOptions();
}
