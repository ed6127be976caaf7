/*
 * ScriptableObject asset holding one integer per content category, from game modes and images to
 * skins and music.
 */
using UnityEngine;

public class GutsInAppObject : ScriptableObject {
    public int gamemodeIDS;
    public int imagecharacterIDS;
    public int imagestageIDS;
    public int imageothersIDS;
    public int cutscenevideoIDS;
    public int cutsceneaudioIDS;
    public int audioothersIDS;
    public int skinsIDS;
    public int musicIDS;
}
