// Stand-in for UFE's CameraFade: fades a screen overlay colour in or out over game time after a delay, then calls the
// callback it was given once; a new fade replaces the running one.
using System;
using UnityEngine;

public class CameraFade : MonoBehaviour
{
	static CameraFade instance;

	public Color screenOverlayColor = new Color(0, 0, 0, 0);
	Color startColor, targetColor;
	float fadeDuration, fadeDelay, elapsed;
	bool fading;
	Action onFadeFinish;

	public static void StartAlphaFade(Color newScreenOverlayColor, bool isFadeIn, float fadeDuration, float fadeDelay)
	{
		StartAlphaFade(newScreenOverlayColor, isFadeIn, fadeDuration, fadeDelay, null);
	}

	// A fade in goes from the colour to clear; a fade out goes from clear to the colour.
	public static void StartAlphaFade(Color newScreenOverlayColor, bool isFadeIn, float fadeDuration, float fadeDelay, Action onFadeFinish)
	{
		if (instance == null) instance = new GameObject("CameraFade").AddComponent<CameraFade>();
		Color clear = new Color(newScreenOverlayColor.r, newScreenOverlayColor.g, newScreenOverlayColor.b, 0);
		Color opaque = new Color(newScreenOverlayColor.r, newScreenOverlayColor.g, newScreenOverlayColor.b, newScreenOverlayColor.a);
		instance.startColor = isFadeIn ? opaque : clear;
		instance.targetColor = isFadeIn ? clear : opaque;
		instance.screenOverlayColor = instance.startColor;
		instance.fadeDuration = fadeDuration;
		instance.fadeDelay = fadeDelay;
		instance.elapsed = 0;
		instance.onFadeFinish = onFadeFinish;
		instance.fading = true;
	}

	void Update()
	{
		if (!fading) return;
		elapsed += Time.deltaTime;
		if (elapsed < fadeDelay) return;
		float t = fadeDuration > 0 ? Mathf.Clamp01((elapsed - fadeDelay) / fadeDuration) : 1;
		screenOverlayColor = Color.Lerp(startColor, targetColor, t);
		if (t < 1) return;
		fading = false;
		Action callback = onFadeFinish;
		onFadeFinish = null;
		if (callback != null) callback();
	}
}
