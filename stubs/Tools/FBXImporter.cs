// Stand-in for the game's FBX importer tool: models are missing art, so ImportAllFBX imports nothing; it logs the .fbx files it finds under StreamingAssets/Models.
using System.IO;
using UnityEngine;

public class FBXImporter : MonoBehaviour
{
	public void ImportAllFBX()
	{
		string folder = Path.Combine(Application.streamingAssetsPath, "Models");
		string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.fbx") : new string[0];
		Debug.Log("[FBXImporter] " + files.Length + " FBX file(s) in " + folder + "; nothing imported");
	}
}
