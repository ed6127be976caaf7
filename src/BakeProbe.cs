using UnityEngine;

/// <summary>
/// Script unico para controlar refletividade do jogo
/// </summary>
public class BakeProbe : MonoBehaviour {

    public ReflectionProbe reflectionProbe;

    private RenderTexture m_texture;

    public void Awake()
    {
        // Renders the probe once, 2.5 scaled seconds after load, so it captures the scene after it
        // has been set up.
        Invoke("ProbeDelay", 2.5f);
    }

    private void ProbeDelay()
    {
        reflectionProbe.RenderProbe();
    }
}
