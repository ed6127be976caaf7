using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneOnButtonPress : MonoBehaviour {

    public string sceneToLoad = "Null";

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Fires while any key is held, so the load can be requested on several frames.
        if (Input.anyKey)
        {
            SceneManager.LoadScene(sceneToLoad);
        }
	}
}
