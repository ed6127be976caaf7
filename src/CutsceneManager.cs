/*
 * Plays movies through CRI Mana UI controllers: story cutscenes and ads on movieController, and a
 * looping noise clip on movieControllerNOISE. Each start builds a relative .usm path from enum
 * names, passes it to SetFile and calls Play. Story starts also raise OnCutscenePlay with the
 * cutscene type. An ad is chosen either at random, after counting matching files on disk, or by a
 * fixed rotation kept in FlowControl.lastAd.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;
using System;
using CriMana;

public class CutsceneManager : MonoBehaviour {

	public delegate void CutsceneHandler(CutsceneType type);

	/// <summary>
	/// Only the story-mode starts raise this event; ads do not.
	/// </summary>
	public event CutsceneHandler OnCutscenePlay;

	public CriManaMovieControllerForUI movieControllerNOISE;

	[Header("Cri Mana Controller Reference")]
	public CriManaMovieControllerForUI movieController;

	private string currentFilePath;

	/// <summary>
	/// Only GetCutsceneDuration reads this flag.
	/// </summary>
	public bool isAd = false;

	#region Story Mode
	public void StoryModeCutsceneStart(CutsceneType _type){
		// This overload takes player 1's selected character; the next one takes the character as
		// an argument.
		string currentChar = Singleton<FlowControl>.instance.selectedCharP1.ToString();
		currentFilePath = "Videos/Cutscenes/" + currentChar + "/" + "Video_Cutscene_" + currentChar + "_" + _type.ToString() + ".usm";
		movieController.player.SetFile(null, currentFilePath);
		movieController.Play();
		FireCutscenePlay(_type);
	}

	public void StoryModeCutsceneStart(CutsceneType _type, Characters _char){
		string currentChar = _char.ToString();
		currentFilePath = "Videos/Cutscenes/" + currentChar + "/" + "Video_Cutscene_" + currentChar + "_" + _type.ToString() + ".usm";
		movieController.player.SetFile(null, currentFilePath);
		movieController.Play();
		FireCutscenePlay(_type);
	}
	#endregion Story Mode

	#region Ads
	public void AdCutsceneStart(AdType _ad, int _number){
		// For example, AdType.BFF with number 2 gives Videos/Ads/Video_Ad_BFF_2.usm.
		currentFilePath = "Videos/Ads/" + "Video_Ad_" + _ad.ToString() + "_" + _number + ".usm";
		movieController.player.SetFile(null, currentFilePath);
		movieController.Play();
	}

	public void RandomAdStart() {
		Array values = Enum.GetValues(typeof(AdType));
		System.Random random = new System.Random();
		AdType randomAd = (AdType)values.GetValue(random.Next(values.Length));

		// The integer Range excludes its upper bound, so this picks 1 to count. When the count is
		// 0, Range(1, 1) returns 1.
		int number = UnityEngine.Random.Range(1, CountAdsAvailable(randomAd) + 1);
		
		AdCutsceneStart(randomAd, number);
	}

	public void RandomAdStartTemp() {

		// Rotates 0, 1, 2, then back to 0. Any other stored value plays nothing and stays
		// unchanged.
		switch (Singleton<FlowControl>.instance.lastAd) {
			case 0:
			AdCutsceneStart(AdType.Likerr, 1);
			Singleton<FlowControl>.instance.lastAd = 1;
			break;

			case 1:
			AdCutsceneStart(AdType.BFF, 1);
			Singleton<FlowControl>.instance.lastAd = 2;
			break;

			case 2:
			AdCutsceneStart(AdType.Goober, 1);
			Singleton<FlowControl>.instance.lastAd = 0;
			break;

			default:
			break;
		}
    }


	#endregion Ads

	int CountAdsAvailable(AdType _adType) {

		int count = 0;
		// Reads a project-relative folder; where that path does not exist on disk, no ads are counted.
		if (!Directory.Exists(@"Assets/StreamingAssets/Videos/Ads")) {
			return count;
		}
		string[] filePaths = Directory.GetFiles(@"Assets/StreamingAssets/Videos/Ads");

		for (int i = 0; i < filePaths.Length; i++) {
			if (filePaths[i].Contains("Video_Ad_" + _adType.ToString())) {
				count++;
			}
		}

		// Halves the match count, so each ad is expected to match two files. For example, six
		// matches give three ads.
		return count/2;
	}

	public void StoryModeCutsceneFinish(){
		movieController.Stop();
	}

	#region Misc

	public void PrepareNoise(){
		// Pauses the main movie without starting the noise clip.
		movieController.Pause(true);
	}

	public void PlayNoise(){
		// The noise clip loops until StopAll stops it.
		movieControllerNOISE.player.SetFile(null, "Videos/Cutscenes/Video_Chiado.usm");
		movieControllerNOISE.player.Loop(true);
		movieControllerNOISE.Play();
	}

    public void StopAll()
    {
        movieControllerNOISE.Stop();
        movieController.Stop();
    }

    /// <summary>
    /// Returns seconds: framerateN counts thousandths of a frame a second, so 900 frames at 30000 give 30.
    /// </summary>
    public float GetCutsceneDuration(){
		// Both branches check for null before reading the movie info.
		if (isAd && movieController != null && movieController.player != null && movieController.player.movieInfo != null) {
			return  movieController.player.movieInfo.totalFrames * 1000f / movieController.player.movieInfo.framerateN;
		} else if (movieController != null && movieController.player != null && movieController.player.movieInfo != null) {
			return	movieController.player.movieInfo.totalFrames * 1000f / movieController.player.movieInfo.framerateN;
		} else {
			return 0f;
		}
	}

	#endregion Misc

	#region Events

	public void FireCutscenePlay(CutsceneType type){
		// Checking for null avoids invoking the event when nothing is subscribed.
		if (OnCutscenePlay != null) {
			OnCutscenePlay(type);
		}
	}


	#endregion Events

}
