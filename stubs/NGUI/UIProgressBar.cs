// Stand-in for NGUI's UIProgressBar: a value in [0, 1] and the onChange delegates (run with EventDelegate.Execute).
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	[SerializeField] float currentValue = 1f;

	public float value
	{
		get { return currentValue; }
		set { currentValue = Mathf.Clamp01(value); }
	}
}
