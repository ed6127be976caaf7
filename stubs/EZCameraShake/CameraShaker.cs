// Stand-in for EZCameraShake's CameraShaker component: keeps the shakes started on it and fades them in and out each frame (game time), dropping each once it is inactive; the camera is not moved.
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
	public class CameraShaker : MonoBehaviour
	{
		public static CameraShaker Instance;

		public readonly List<CameraShakeInstance> shakeInstances = new List<CameraShakeInstance>();

		void Awake()
		{
			Instance = this;
		}

		public CameraShakeInstance ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
		{
			var shake = new CameraShakeInstance(magnitude, roughness, fadeInTime, fadeOutTime, false);
			shakeInstances.Add(shake);
			return shake;
		}

		public CameraShakeInstance StartShake(float magnitude, float roughness, float fadeInTime)
		{
			var shake = new CameraShakeInstance(magnitude, roughness, fadeInTime, 0, true);
			shakeInstances.Add(shake);
			return shake;
		}

		void Update()
		{
			foreach (var shake in shakeInstances.ToArray())
			{
				shake.Update(Time.deltaTime);
				if (shake.CurrentState == CameraShakeState.Inactive)
					shakeInstances.Remove(shake);
			}
		}

		void OnDestroy()
		{
			if (Instance == this)
				Instance = null;
		}
	}
}
