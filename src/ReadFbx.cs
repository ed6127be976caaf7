using UnityEngine;


/// <summary>
/// Both Start and Update are empty, so this component has no runtime effect.
/// </summary>
public class ReadFbx : MonoBehaviour {

	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
    }
}
