// Stand-in for NGUI's UIGrid: Reposition places its active children in a row, one every cellWidth (Horizontal), or in a column,
// one every cellHeight (Vertical).
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			child.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * i, 0f, child.localPosition.z)
				: new Vector3(0f, -cellHeight * i, child.localPosition.z);
			i++;
		}
	}
}
