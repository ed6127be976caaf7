// Stand-in for NGUI's UIWidget: keeps the colour, width and material the game sets; whether it shows is the component's enabled
// flag and the GameObject's active state.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public Material material;
}
