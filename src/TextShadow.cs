/*
 * Keeps a shadow TextMesh matching this object's TextMesh every frame, in edit mode too, by
 * copying the text and applying the chosen colours.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class TextShadow : MonoBehaviour
{
    public TextMesh shadow;

    public Color textColor;
    public Color shadowColor;

    public float xOffset;
    public float yOffset;

    private TextMesh text;

    // Use this for initialization
    void Start()
    {
        text = GetComponent<TextMesh>();
    }

    // Update is called once per frame
    void Update()
    {
        if (text == null)
        {
            text = GetComponent<TextMesh>();
        }

        if (text.color != textColor)
        {
            text.color = textColor;
            // Shadow alpha becomes two thirds of the text alpha, for example 0.9 gives 0.6, but
            // only on frames when the text colour changes.
            shadowColor.a = textColor.a / 1.5f;
        }

        if (shadow.color != shadowColor)
        {
            shadow.color = shadowColor;
        }

        if (!shadow.text.Equals(text.text))
        {
            shadow.text = text.text;
        }
    }
}
