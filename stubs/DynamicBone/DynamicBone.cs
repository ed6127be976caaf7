// Stand-in for the DynamicBone component: no bone simulation; the game only holds references to it.
using UnityEngine;

public class DynamicBone : MonoBehaviour
{
}
