using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// SyncComponent é o componente que ativa a emissão do shader a cada nota tocada
/// Ele tem seu evento de HazardActive, que avisa quando um hazard é ativado
/// E uma Sync simples, que ativa a emissão da cor respectiva a cada nota no tempo certo
/// </summary>
public class VipGigSyncComponent : MonoBehaviour
{
    // This event is triggered when a hazard is active
    public delegate void HazardActive(int index);
    /// <summary>
    /// Listeners get the number parsed from the note tag, e.g. "n=60" gives 60.
    /// </summary>
    public event HazardActive OnHazardActive;

    void FireHazardActive(int _index)
    {
        if (OnHazardActive != null)
            OnHazardActive(_index);
    }
    //++++++++++++++++++++++++

    // Primary propriety to active and desactive material
    private MeshRenderer rendererMaterial;
    //++++++++++++++++++++++++++

    // Shader FX variables
    private string shaderParameter;
    public bool isIntensity = false;
    public bool isHeight = false;

    //+++++++++++++++++++++
    
    // FX Parameters and Index variables
    List<LevelNote> list = new List<LevelNote>();
    int index = -1;

    readonly string s_intensity = "_EmissionIntensity";
    readonly string s_Height = "_Dissolve";

    //+++++++++++++++++++

    //Start the primary propriety
    void Awake()
    {
        if (rendererMaterial == null)
            rendererMaterial = GetComponent<MeshRenderer>();

        // Starts with emission off so nothing glows before the first Initialize.
        ResetFX();
    }

    void ResetFX()
    {
        if (rendererMaterial != null)
        {
            // sharedMaterial changes the material asset itself, so every renderer using this
            // material has its emission set to 0, not just this one.
            rendererMaterial.sharedMaterial.SetFloat(s_intensity, 0);
        }
    }

    /// Initialize variables for the component
    public void Initialize(List<LevelNote> _list, int _index, MeshRenderer _rendererMaterial, Color _color)
    {
        // Stops the notes still pending from the previous part, so they cannot fire after the part
        // has changed.
        StopAllCoroutines();
        ResetFX();

        list = _list;
        index = _index;
        rendererMaterial = _rendererMaterial;
        // The colour is set on the shared material, so every object sharing it takes this part's
        // colour.
        rendererMaterial.sharedMaterial.SetColor("_ColorEmission_Base", _color);

        for (int i = 0; i < list.Count; i++)
        {
            // One coroutine per note, all started at once. Each startFX is therefore an offset
            // from this call, not a gap after the previous note. Hazard is false here, so no event
            // is fired from this path.
            StartCoroutine(ActiveFXUnscalled(list[i].startFX, list[i].velocityStart, list[i].endnoteMillisecond, list[i].velocityEnd, false));
        }
    }

    /// Method for active all variables as defined in the MIDI and Emission
    IEnumerator ActiveFXUnscalled(float _delay, float _matValueOn, float _delayOff, float _matValueOff, bool _isHazard)
    {
        // Real time ignores Time.timeScale, so the lights stay in step with the audio when the
        // game is paused or slowed.
        yield return new WaitForSecondsRealtime(_delay);

        if (_isHazard)
        {
            // Send a event when the Hazard is activated
            FireHazardActive(int.Parse(list[index].note.Split('=')[1]));
        }

        if (rendererMaterial != null)
        {
            // isHeight wins over isIntensity. With neither set, nothing changes, but the off step
            // is still scheduled.
            if (isHeight)
            {
                rendererMaterial.sharedMaterial.SetFloat(s_Height, _matValueOn);
                // While a height note is on, intensity is held at 127 whatever the note's
                // velocity.
                rendererMaterial.sharedMaterial.SetFloat(s_intensity, 127);
            }
            else if (isIntensity)
            {
                rendererMaterial.sharedMaterial.SetFloat(s_intensity, _matValueOn);
            }
            //Get Deactive coroution
            StartCoroutine(DeactiveFXUnscalled(_delayOff, _matValueOff));
        }
    }

    // Method for desactive directly the Emission
    IEnumerator DeactiveFXUnscalled(float _delay, float _matValueOff)
    {
        yield return new WaitForSecondsRealtime(_delay);

        if (rendererMaterial != null)
        {
            if (isHeight)
            {
                rendererMaterial.sharedMaterial.SetFloat(s_Height, _matValueOff);
                // Height notes always end with intensity back at 0, whatever _matValueOff is.
                rendererMaterial.sharedMaterial.SetFloat(s_intensity, 0);
            }
            else if (isIntensity)
            {
                rendererMaterial.sharedMaterial.SetFloat(s_intensity, _matValueOff);
            }
        }
    }

    //This method loops the FX through the MIDI index, restarting when the index reaches the end
    void FXLoop()
    {
        if (list.Count > 0)
        {
            // Condção que verifica se o index do Midi esta "correto", ou seja, se está ligando e desligando a partir da mesma referencia
            // para evitar que liguemos ex: no posição 0 e desligemos no index 5, pois 0 + 5 = 5 (impar)
            if (index % 2 != 0)
            {
                rendererMaterial.sharedMaterial.SetFloat(shaderParameter, (float)list[index].velocityStart);
                Invoke("FXLoop", Mathf.Abs(list[index].endnoteMillisecond));
            }
            else
            {
                rendererMaterial.sharedMaterial.SetFloat(shaderParameter, (float)list[index].velocityEnd);
                Invoke("FXLoop", list[index].startnoteMillisecond);
            }
        }

        // Verifica se o index ta maior que o length do MIDI, se estiver zera o index
        if (index + 1 >= list.Count)
        {
            index = 0;
        }
        else
        {
            index++;
        }
        
    }

    // This method is for activate the FX with midi index sync
    void ActiveFX()
    {
        // Verifica se o index ta maior que o length do MIDI, se estiver zera o index
        if (index >= list.Count)
        {
            index = 0;
        }

        if (list.Count > 0)
        {
            rendererMaterial.sharedMaterial.SetFloat(shaderParameter, (float)list[index].velocityStart);
            Invoke("DeactiveFX", list[index].endnoteMillisecond);
        }
    }

    //This method is for desactive the FX emission
    void DeactiveFX()
    {
        if (list.Count > 0)
        {
            rendererMaterial.sharedMaterial.SetFloat(shaderParameter, (float)list[index].velocityEnd);
            Invoke("ActiveFX", list[index].startnoteMillisecond);

            // Verifica se o index ta maior que o length do MIDI, se estiver zera o index
            if (index + 1 >= list.Count)
            {
                index = 0;
            }
            else
            {
                index++;
            }
        }
    }
}
