/*
 * Serializable camera-shake settings. Starting one triggers a single EZCameraShake shake and sets
 * position and rotation influence on the returned instance.
 */
using UnityEngine;

[System.Serializable]
public class CameraShakeObject
{
	public int castingFrame;
	public bool castOnHit;
	public float magnitude;
	public float frequency;
	public Vector3 positionInfluence;
	public Vector3 rotationInfluence;
	public float startFadeIn;
	public float startFadeOut;
    public bool used = false;

    public void StartCameraShake()
	{
		EZCameraShake.CameraShakeInstance _cs = EZCameraShake.CameraShaker.Instance.ShakeOnce(magnitude, frequency, startFadeIn, startFadeOut);
		_cs.PositionInfluence = positionInfluence;
		_cs.RotationInfluence = rotationInfluence;
	}
}
