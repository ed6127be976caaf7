// Stand-in for NGUI's UIFont: a font component that can point at a replacement font.
using UnityEngine;

public class UIFont : MonoBehaviour
{
	public UIFont replacement;
}
