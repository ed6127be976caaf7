// Stand-in for NGUI's UIAtlas: an atlas component that sprites refer to; src only passes it around and compares it.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
