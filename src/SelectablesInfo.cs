/*
 * Asset holding arrays of stage and character info, both empty by default.
 */
using UnityEngine;

[System.Serializable]
public class SelectablesInfo : ScriptableObject
{
    public StageInfo[] stages = new StageInfo[0];
    public GutsCharacterInfo[] characters = new GutsCharacterInfo[0];
}
