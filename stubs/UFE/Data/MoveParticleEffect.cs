// Stand-in for UFE's MoveParticleEffect: a particle a move (or hit) spawns from its casting frame on.
[System.Serializable]
public class MoveParticleEffect
{
	public int castingFrame;
	public ParticleInfo particleEffect = new ParticleInfo();
	public bool casted;
}
