/*
 * Steps the attached particle system by real time whenever the time scale drops below 0.01.
 */
using UnityEngine;

public class ParticlesOnPause : MonoBehaviour
{
	private ParticleSystem particle;

	void Awake()
	{
		particle = GetComponent<ParticleSystem>();
	}

	void Update()
	{
		if (Time.timeScale < 0.01f)
		{
			particle.Simulate(Time.unscaledDeltaTime, true, false);
		}
	}
}
