/*
 * Gathers child reflection probes at Start, and on each OnUpdate15fps tick renders just the next
 * probe in turn, wrapping around; at least one probe is needed, since an index is always read.
 */
using UnityEngine;
using System.Collections;

public class RefreshProbes : MonoBehaviour {
    private int indice;
    public ReflectionProbe[] probes = new ReflectionProbe[0];
    void Start () {
        probes = GetComponentsInChildren<ReflectionProbe>();
        TimeManager.OnUpdate15fps += UpdateProbes;
    }

    void OnDestroy () {
        TimeManager.OnUpdate15fps -= UpdateProbes;
    }

    void UpdateProbes()
    {
        indice ++;
        if (indice >= probes.Length)
        {
            indice = 0;
        }
        StartCoroutine("UpdateProbeCoroutine");
    }
    IEnumerator UpdateProbeCoroutine()
    {
        probes[indice].RenderProbe();
        yield return null;
    }

}
