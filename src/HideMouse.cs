/*
 * Hides the cursor and locks it to the view centre on Awake.
 */
using UnityEngine;

public class HideMouse : MonoBehaviour {
    public HideMouse()
    {
    }

    // Use this for initialization
    void Awake () {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }
	
}
