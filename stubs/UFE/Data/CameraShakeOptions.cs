// Stand-in for UFE's CameraShakeOptions: a camera shake (magnitude, roughness, fade times) cast on a move's frame.
[System.Serializable]
public class CameraShakeOptions
{
	public int castingFrame;
	public float shakeMagnitude;
	public float shakeRoughness;
	public float shakeFadeInTime;
	public float shakeFadeOutTime;
}
