// Stand-in for UFE's HeadLookScript component: the game only turns it on and off; no bones are turned.
using UnityEngine;

public class HeadLookScript : MonoBehaviour
{
}
