/*
 * Pushes the public color onto the required UIWidget each frame, edit mode included, and writes
 * only when the two differ.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UIWidget))]
public class UI_ColorChangeSupport : MonoBehaviour {

	UIWidget mWidget = null;
	public Color color = Color.white;

	void Awake() { mWidget = GetComponent<UIWidget>(); }

	void Update () {
		if (mWidget == null) return;
		if(mWidget.color != color)
			mWidget.color = color;
	}
}
