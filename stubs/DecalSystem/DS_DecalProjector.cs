// Stand-in for Edelweiss DecalSystem's DS_DecalProjector component (global namespace): the game only holds a reference to it.
using UnityEngine;

public class DS_DecalProjector : MonoBehaviour
{
}
