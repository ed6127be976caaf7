// Stand-in for Wwise's AkAmbient component: holds the id of the ambient event it plays.
using UnityEngine;

public class AkAmbient : MonoBehaviour
{
	public int eventID;
}
