// Stand-in for NGUI's UIPanel: keeps the size of its clipping region, which GetViewSize reports.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public Vector2 clipSize;

	public Vector2 GetViewSize()
	{
		return clipSize;
	}
}
