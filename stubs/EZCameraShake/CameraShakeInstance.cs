// Stand-in for EZCameraShake's CameraShakeInstance: one shake's magnitude, roughness and influences, and its fade (in, sustained or out) as CameraShaker advances it.
using UnityEngine;

namespace EZCameraShake
{
	public class CameraShakeInstance
	{
		public float Magnitude;
		public float Roughness;
		public Vector3 PositionInfluence = Vector3.one;
		public Vector3 RotationInfluence = Vector3.one;

		float fadeInDuration;
		float fadeOutDuration;
		bool sustain;

		public CameraShakeState CurrentState { get; private set; }
		public float NormalizedFadeTime { get; private set; }

		internal CameraShakeInstance(float magnitude, float roughness, float fadeInTime, float fadeOutTime, bool sustain)
		{
			Magnitude = magnitude;
			Roughness = roughness;
			fadeInDuration = fadeInTime;
			fadeOutDuration = fadeOutTime;
			this.sustain = sustain;
			CurrentState = CameraShakeState.FadingIn;
			if (fadeInTime <= 0)
				FadedIn();
		}

		public void StartFadeOut(float fadeOutTime)
		{
			sustain = false;
			fadeOutDuration = fadeOutTime;
			if (fadeOutTime <= 0)
			{
				NormalizedFadeTime = 0;
				CurrentState = CameraShakeState.Inactive;
			}
			else if (CurrentState != CameraShakeState.Inactive)
				CurrentState = CameraShakeState.FadingOut;
		}

		/// <summary>
		/// Only the fade is advanced here. EZCameraShake's instance updates in UpdateShake, which
		/// also returns a Perlin-noise offset for the camera.
		/// </summary>
		internal void Update(float deltaTime)
		{
			if (CurrentState == CameraShakeState.FadingIn)
			{
				NormalizedFadeTime += deltaTime / fadeInDuration;
				if (NormalizedFadeTime >= 1)
					FadedIn();
			}
			else if (CurrentState == CameraShakeState.FadingOut)
			{
				NormalizedFadeTime -= deltaTime / fadeOutDuration;
				if (NormalizedFadeTime <= 0)
				{
					NormalizedFadeTime = 0;
					CurrentState = CameraShakeState.Inactive;
				}
			}
		}

		void FadedIn()
		{
			NormalizedFadeTime = 1;
			if (sustain)
				CurrentState = CameraShakeState.Sustained;
			else
				StartFadeOut(fadeOutDuration);
		}
	}
}
