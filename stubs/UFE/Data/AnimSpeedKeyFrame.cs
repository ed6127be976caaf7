// Stand-in for UFE's AnimSpeedKeyFrame: from this frame on, a move's animation plays at this speed factor.
[System.Serializable]
public class AnimSpeedKeyFrame
{
	public int castingFrame;
	public float speed = 1;
}
