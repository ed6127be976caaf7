/*
 * Applies the inspector-set sorting order and material to the attached renderer on Start, or
 * adopts the renderer's current shared material when none is set. UpdateSortingOrder reapplies
 * both values later, but it does nothing until Start has cached the renderer. Subclasses that
 * override Start must call this base version so the renderer is cached.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class SimpleRendererModifier : MonoBehaviour {

    Renderer m_renderer;
    
    public Material mat;
    
    #region Sorting
    public int sortingOrder;
    [SerializeField]
    public string[] sortingLayerNames;
    [SerializeField]
    public string currentSortingLayer = string.Empty;
    #endregion
    
    // Use this for initialization
    public virtual void Start () {
	    m_renderer = GetComponent<Renderer>();
        m_renderer.sortingOrder = sortingOrder;
        if( mat != null )
        {
            m_renderer.sharedMaterial = mat;
        }
        else
        {
            mat = m_renderer.sharedMaterial;
        }
        
	}

    public void UpdateSortingOrder()
    {
        if (m_renderer != null)
        {
            m_renderer.sortingOrder = sortingOrder;
            if(mat != null)
            {
                m_renderer.material = mat;
            }
        }
    }

}
