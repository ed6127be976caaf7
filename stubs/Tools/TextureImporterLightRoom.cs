// Stand-in for the game's light-room texture importer tool: the game only holds a reference to it.
using UnityEngine;

public class TextureImporterLightRoom : MonoBehaviour
{
}
