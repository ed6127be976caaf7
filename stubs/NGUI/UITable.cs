// Stand-in for NGUI's UITable: Reposition lays its active children out in rows of `columns` cells (0: one row), each column as wide and each row as tall as its largest child widget plus padding.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public enum Sorting { None, Alphabetic, Horizontal, Vertical }

	public int columns;
	public Sorting sorting = Sorting.None;
	public bool hideInactive = true;
	public Vector2 padding = Vector2.zero;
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
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (!hideInactive || child.gameObject.activeSelf) children.Add(child);
		}
		if (sorting == Sorting.Alphabetic) children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		else if (sorting == Sorting.Horizontal) children.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
		else if (sorting == Sorting.Vertical) children.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
		return children;
	}

	public void Reposition()
	{
		List<Transform> children = GetChildList();
		int perRow = columns > 0 ? columns : System.Math.Max(children.Count, 1);
		int rowCount = (children.Count + perRow - 1) / perRow;
		float[] columnWidths = new float[perRow];
		float[] rowHeights = new float[rowCount];
		for (int i = 0; i < children.Count; i++)
		{
			UIWidget widget = children[i].GetComponent<UIWidget>();
			if (widget == null) continue;
			columnWidths[i % perRow] = System.Math.Max(columnWidths[i % perRow], widget.width);
			rowHeights[i / perRow] = System.Math.Max(rowHeights[i / perRow], widget.height);
		}
		float y = 0f;
		for (int row = 0; row < rowCount; row++)
		{
			float x = 0f;
			for (int column = 0; column < perRow && row * perRow + column < children.Count; column++)
			{
				Transform child = children[row * perRow + column];
				child.localPosition = new Vector3(x + padding.x, -(y + padding.y), child.localPosition.z);
				x += columnWidths[column] + padding.x * 2f;
			}
			y += rowHeights[row] + padding.y * 2f;
		}
	}
}
