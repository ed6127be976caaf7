using UnityEngine;
using System.IO;

public class FbxUiList : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GetPathName();

    }

    //Pega os nomes dos caminhos das FBX
    private void GetPathName()
    {
        // Lists full .fbx paths under StreamingAssets/Models; throws if that folder does not
        // exist.
        string[] fbxpath = Directory.GetFiles(Application.dataPath + "/StreamingAssets/Models", "*.fbx");
        foreach (string fbx in fbxpath)
        {
            print(fbx);
        }
    }
}
