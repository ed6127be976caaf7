// Stand-in for UFE's SlowMoEffect: a slow-motion period (speed percentage and duration) a move casts on a frame or on hit.
[System.Serializable]
public class SlowMoEffect
{
	public int castingFrame;
	public float duration;
	public float percentage;
	public bool castOnHit;
	public bool casted;
}
