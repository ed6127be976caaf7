// Stand-in for NGUI's UIWidget: keeps the colour, alpha, depth, size and material the game sets; whether it shows is the component's enabled flag and the GameObject's active state.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
	public Material material;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}
