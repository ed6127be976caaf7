/*
 * Swaps a renderer's materials for a prepared alternate set when the linked CharacterVisual raises
 * OnHologram for this character's player.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
[RequireComponent(typeof(Renderer))]
public class AltMaterial : MonoBehaviour
{
    public CharacterVisual charVisual;
    [SerializeField]
    public Renderer m_renderer;

    public List<Material> altMaterials = new List<Material>();

    List<Material> tempMaterials = new List<Material>();
    void Awake()
    {
        if(m_renderer == null){
            m_renderer = GetComponent<Renderer>();
        }
        if (charVisual != null)
        {
            charVisual.OnHologram += new CharacterVisual.AltMaterialHandler(ActivateHologram);
        }

        // Builds the replacement list once. Each slot takes altMaterials[i], or the renderer's
        // current shared material at the same index when that entry is null, so a slot left empty
        // keeps its original material.
        for (int i = 0; i < altMaterials.Count; i++)
        {
            if (altMaterials[i] != null)
            {
                tempMaterials.Add(altMaterials[i]);
            }
            else
            {
                tempMaterials.Add(m_renderer.sharedMaterials[i]);
            }
        }
    }

    void OnDestroy()
    {
        if (charVisual != null)
        {
            // A new delegate wrapping the same method and target compares equal, so this removes
            // the handler added in Awake.
            charVisual.OnHologram -= new CharacterVisual.AltMaterialHandler(ActivateHologram);
        }
    }

    void OnEnable()
    {
        if (m_renderer == null)
        {
            m_renderer = GetComponent<Renderer>();
        }
    }

    void ActivateHologram(int playerNum)
    {
        // Ignores events for other players and does nothing once the renderer is gone.
        if (playerNum != charVisual.myCTRL.playerNum || m_renderer == null)
        {
            return;
        }
        
        m_renderer.sharedMaterials = tempMaterials.ToArray();
    }
}
