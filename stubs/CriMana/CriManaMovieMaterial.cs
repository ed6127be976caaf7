// Stand-in for CRI Sofdec's CriManaMovieMaterial component: owns a CriMana.Player and advances it each frame on unscaled time (a movie runs on its own clock).
using UnityEngine;

public class CriManaMovieMaterial : MonoBehaviour
{
	CriMana.Player moviePlayer;

	public CriMana.Player player
	{
		get { return moviePlayer ?? (moviePlayer = new CriMana.Player()); }
	}

	public void Play()
	{
		player.Start();
	}

	public void Stop()
	{
		player.Stop();
	}

	public void Pause(bool sw)
	{
		player.Pause(sw);
	}

	protected virtual void Update()
	{
		player.Update(Time.unscaledDeltaTime);
	}

	protected virtual void OnDestroy()
	{
		player.Stop();
	}
}
