// Stand-in for NGUI's UIGrid: Reposition places its active children in a column, one every cellHeight.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellHeight = 200f;

	public void Reposition()
	{
		int row = 0;
		foreach (Transform child in transform)
			if (child.gameObject.activeSelf)
				child.localPosition = new Vector3(0f, -cellHeight * row++, child.localPosition.z);
	}
}
