/*
 * Finds the scene's IntroWarningsManager in Awake and forwards EndIntro to its StartFluxIntro; one
 * must exist at that point.
 */
using UnityEngine;

public class IntroHelper : MonoBehaviour {

    IntroWarningsManager introwarning;
    public IntroHelper()
    {
    }

    // Use this for initialization
    void Awake () {
        introwarning = FindObjectOfType<IntroWarningsManager>();
	}

    public void EndIntro()
    {
        introwarning.StartFluxIntro();
    }
}
