// Stand-in for Edelweiss DecalSystem's DS_DecalsMeshRenderer component (global namespace): renders nothing; the game only holds a reference to it.
using UnityEngine;

public class DS_DecalsMeshRenderer : MonoBehaviour
{
}
