// Stand-in for Unity's ParticleSystem: keeps its start values, emission rate, playing state and time; no particles are simulated.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public struct EmissionModule
		{
			readonly ParticleSystem system;

			internal EmissionModule(ParticleSystem system) { this.system = system; }

			public float rate
			{
				get { return system.emissionRate; }
				set { system.emissionRate = value; }
			}
		}

		float emissionRate = 10f;
		bool playing;

		public Color startColor = Color.white;
		public float startSpeed = 5f;
		public float startSize = 1f;
		public float startRotation;
		public float time;
		public bool isPlaying { get { return playing; } }
		public EmissionModule emission { get { return new EmissionModule(this); } }

		// As in Unity, Play, Stop and Simulate also act on the particle systems below this one.
		public void Play()
		{
			foreach (var system in GetComponentsInChildren<ParticleSystem>()) system.playing = true;
		}

		public void Stop()
		{
			foreach (var system in GetComponentsInChildren<ParticleSystem>()) system.playing = false;
		}

		public void Simulate(float t, bool withChildren, bool restart)
		{
			foreach (var system in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this })
				system.time = (restart ? 0f : system.time) + t;
		}
	}
}
