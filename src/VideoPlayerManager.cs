/*
 * Cycles every CriMana movie material through a list of ad videos. A clip is chosen at start and
 * again whenever an active player reports PlayEnd, and every player is loaded with the same file.
 */
using UnityEngine;

public class VideoPlayerManager : MonoBehaviour {
	public CriManaMovieMaterial[] crimoviemanager;

	public MeshRenderer[] meshs = new MeshRenderer[0];

	public AdUnit[] adsUnit = new AdUnit[0];

	public int index = 0;

	void Start () {
		SetVideo();
	}

	void FixedUpdate () {
		for (int i = 0; i < crimoviemanager.Length; i++) {
			if (crimoviemanager[i].isActiveAndEnabled && crimoviemanager[i].player.status == CriMana.Player.Status.PlayEnd) {
				SetVideo();
			}
		}
	}

	void SetVideo () {
		// Random.value lies in 0..1 inclusive, so the step is 1 unless it returns exactly 1. Past
		// the end, the index wraps to 0; with three units and the default start, it runs 1, 2, 0.
		index += 1 + (int)Random.value;
		if (index >= adsUnit.Length) {
			index = 0;
		}
		LoadVideo("Videos/Ads/Video_Ad_" + adsUnit[index].adType.ToString() + "_" + adsUnit[index].adNumber + ".usm");
	}

	void LoadVideo (string filePath) {
		for (int i = 0; i < crimoviemanager.Length; i++) {
			crimoviemanager[i].player.SetFile(null, filePath, CriMana.Player.SetMode.New);
			crimoviemanager[i].Play();
		}
	}
}

[System.Serializable]
public class AdUnit {
	public AdType adType;

	public int adNumber;
}
