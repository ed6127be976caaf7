/*
 * Keeps static lists of models, textures and materials that every instance shares. Start creates
 * any list that is still null, AddMesh creates the model list on demand, and FindMesh returns the
 * first model whose name matches exactly.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildDefinitions : MonoBehaviour {

    public static List<GameObject> modelDefinitions;
    public static List<Texture2D> textures;
    public static List<Material> mats;

	// Use this for initialization
	void Start () {
        if (modelDefinitions == null)
        {
            modelDefinitions = new List<GameObject>();
        }
        if (textures == null)
        {
            textures = new List<Texture2D>();
        }
        if (mats == null)
        {
            mats = new List<Material>();
        }
	}

    public static GameObject FindMesh(string name)
    {
        // Needs the list to exist already, so call it after Start or AddMesh; it returns null when
        // no name matches.
        for(int i = 0; i < modelDefinitions.Count; ++i)
        {
            if (modelDefinitions[i].name == name)
            {
                return modelDefinitions[i];
            }
        }
        return null;
    }

    public static void AddMesh(GameObject go)
    {
        if (modelDefinitions == null)
        {
            modelDefinitions = new List<GameObject>();
        }
        modelDefinitions.Add(go);
    }
}
