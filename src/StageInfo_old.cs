/*
 * Asset of per-stage settings: scene and stage names, audio IDs, ground friction (default 100) and
 * horizontal boundaries (default -25 to 25).
 */
using UnityEngine;

[System.Serializable]
public class StageInfo_old : ScriptableObject
{
    public string SceneName;
    public string stageName;
    public string stageMusicID;
    public string crowdAudioID;
    public string crowdGUTSAudioID;
    public string crowdGUTSAudioLoopID;
    public float groundFriction = 100;
    public float leftBoundary = -25;
    public float rightBoundary = 25;

}
