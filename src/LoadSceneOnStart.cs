using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneOnStart : MonoBehaviour {

    public string sceneName;
    // Use this for initialization
    void Start () {
        // Loads the scene named in the inspector as soon as this object starts.
        SceneManager.LoadScene(sceneName);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
