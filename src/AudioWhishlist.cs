/*
 * Plays the wishlist narration and the menu music on Start and stops them on teardown. When loadSB
 * is set, Awake loads the ui_menu bank before Start plays anything. In that case OnDisable stops
 * the music, and OnDestroy unloads the bank after stopping both events.
 */
using UnityEngine;

public class AudioWhishlist : AudioController
{
    public bool loadSB;

    void Awake()
    {
        if (loadSB) AkBankManager.LoadBank("ui_menu", false, false);
    }

    // Use this for initialization
    void Start () {
        PlayEvent("Play_judge_vo_narration_whishlist");
        PlayEvent("Play_music_menu_theme");
    }

    public void StopWishlistAudio() {
        print ("disabled");
        StopEvent ("Play_judge_vo_narration_whishlist", 1);
    }

    void OnDisable()
    {
        if (loadSB) StopEvent("Play_music_menu_theme", 1);
    }

    void OnDestroy() {
        StopEvent("Play_judge_vo_narration_whishlist", 1);
        StopEvent("Play_music_menu_theme", 1);

        if (loadSB) AkBankManager.UnloadBank("ui_menu");
    }
}
