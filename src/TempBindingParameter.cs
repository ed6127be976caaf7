/*
 * Each frame writes the name held in type into the text component t.
 */
using UnityEngine;
using UnityEngine.UI;
using InControl;

public class TempBindingParameter : MonoBehaviour
{
	public InputControlType type;
	public InputControlType local;
	public Text t;

	void Update()
	{
		t.text = string.Empty + type.ToString ();
	}
}
