// Stand-in for NGUI's UIScrollView: Scroll moves the vertical scroll bar's value and the content (this transform) by the same amount of the scrollable height.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public float scrollWheelFactor = 0.25f;
	public UIProgressBar verticalScrollBar;
	public float scrollableHeight;

	// A positive delta scrolls toward the top (scroll bar value 0).
	public void Scroll(float delta)
	{
		if (verticalScrollBar == null || delta == 0f) return;
		float before = verticalScrollBar.value;
		verticalScrollBar.value = before - delta;
		Vector3 position = transform.localPosition;
		position.y += (verticalScrollBar.value - before) * scrollableHeight;
		transform.localPosition = position;
	}
}
