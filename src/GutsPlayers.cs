/*
 * Holds a player slot's name and its bound InControl input device.
 */
using UnityEngine;
using InControl;

public class GutsPlayers : MonoBehaviour {
    public string name { get; set; }
    public InputDevice Device { get; set; }
}
