/*
 * Exposes a public method that starts importing all models through the assigned FBX importer.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

using GameAnalyticsSDK;

public class UiTest : MonoBehaviour {

    public FBXImporter fbx;

    public TextureImporterLightRoom txt;

    public void FindModels()
    {
        fbx.ImportAllFBX();
    }
    
}
