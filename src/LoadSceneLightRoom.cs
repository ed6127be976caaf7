/*
 * Loads the named scene, replacing the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneLightRoom : MonoBehaviour {

    public void CallScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
