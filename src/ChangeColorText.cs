using UnityEngine;

/// <summary>
/// Script que muda a cor do sprite de texto.
/// </summary>
public class ChangeColorText : MonoBehaviour {

    private SpriteRenderer spriteText;

    void Awake()
    {
        // Takes the SpriteRenderer on the same object; ChangeColor needs it to be there.
        spriteText = GetComponent<SpriteRenderer>();
    }

    public void ChangeColor(Color _color)
    {
        spriteText.color = _color;
    }
}
