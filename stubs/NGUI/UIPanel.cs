// Stand-in for NGUI's UIPanel: there is no clipping region here, so its view size is zero.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public Vector2 GetViewSize()
	{
		return Vector2.zero;
	}
}
