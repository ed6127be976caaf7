/*
 * Extends the renderer modifier for a line renderer. It caches the line's colour gradient and lets
 * ChangeColor overwrite the first alpha key with the alpha field.
 */
using UnityEngine;

[RequireComponent(typeof(LineRenderer))]
[ExecuteInEditMode]
public class SimpleLineRendererModifier : SimpleRendererModifier {

    public Gradient lineRendererColor;
    public float alpha = 255f;

    LineRenderer m_lineRenderer;

    public override void Start () {
        base.Start();
        m_lineRenderer = GetComponent<LineRenderer>();
        lineRendererColor = m_lineRenderer.colorGradient;
    }
	
	public void ChangeColor () {
        // If Start has not run yet, the first call only caches the renderer and gradient and
        // changes nothing.
        if (m_lineRenderer == null)
        {
            m_lineRenderer = GetComponent<LineRenderer>();
            lineRendererColor = m_lineRenderer.colorGradient;
            return;
        }

        Gradient gradient = m_lineRenderer.colorGradient;
        GradientAlphaKey[] alphaKeys = gradient.alphaKeys;
        alphaKeys[0].alpha = alpha;
        gradient.SetKeys(gradient.colorKeys, alphaKeys);
        m_lineRenderer.colorGradient = gradient;
	    
	}
    


}
