// Stand-in for NGUI's UIScrollView: Scroll moves the vertical scroll bar's value (the content has no layout here).
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public float scrollWheelFactor = 0.25f;
	public UIProgressBar verticalScrollBar;

	// A positive delta scrolls toward the top (scroll bar value 0).
	public void Scroll(float delta)
	{
		verticalScrollBar.value -= delta;
	}
}
