// Stand-in for NGUI's UITable: Reposition lays its active children out in one row, each as wide as its widget; repositionNow
// asks for that at the next Update.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public bool repositionNow;

	protected void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	public List<Transform> GetChildList()
	{
		List<Transform> children = new List<Transform>();
		foreach (Transform child in transform)
			if (child.gameObject.activeSelf) children.Add(child);
		return children;
	}

	public void Reposition()
	{
		float x = 0f;
		foreach (Transform child in GetChildList())
		{
			child.localPosition = new Vector3(x, 0f, child.localPosition.z);
			UIWidget widget = child.GetComponent<UIWidget>();
			if (widget != null) x += widget.width;
		}
	}
}
