/*
 * Copies a source skinned mesh's bone pose onto a target renderer. GetTargetBones snapshots both
 * bone arrays and must run first. UpdateSkinMesh then reorders the target list into source order
 * by object name, copies local position and rotation, destroys surplus target bones, and writes
 * the list and bounds back.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class UpdateSkinnedMeshes : MonoBehaviour
{
    public SkinnedMeshRenderer targetRenderer;
    public SkinnedMeshRenderer sourceRenderer;

    public List<Transform> targetBones = new List<Transform>();
    public List<Transform> sourceBones = new List<Transform>();

    public void GetTargetBones()
    {
        targetBones.Clear();
        targetBones.AddRange(targetRenderer.bones);
        sourceBones.Clear();
        sourceBones.AddRange(sourceRenderer.bones);
    }

    public void UpdateSkinMesh()
    {
        for( int i = 0; i < sourceBones.Count; i++ )
        {
            var found = false;
            // The search starts at i because earlier slots already hold matched bones, and a swap
            // moves the match into slot i. For example, source [A,B] and target [B,A] become
            // [A,B].
            for( int t = i; t < targetBones.Count; t++ )
            {
                if( sourceBones[i].gameObject.name == targetBones[t].gameObject.name )
                {
                    var aux = targetBones[t];
                    targetBones[t] = targetBones[i];
                    targetBones[i] = aux;
                    found = true;
                    break;
                }
            }

            if( !found ) continue;
            targetBones[i].transform.localPosition = sourceBones[i].localPosition;
            targetBones[i].transform.localRotation = sourceBones[i].localRotation;
        }

        if( targetBones.Count > sourceBones.Count)
        {
            var diff = (targetBones.Count - sourceBones.Count);
            // Entries past the source count are destroyed: Destroy, which is deferred, in play
            // mode and DestroyImmediate in the editor.
            for (var i = targetBones.Count - diff; i < targetBones.Count; i++)
            {
                if (Application.isPlaying) Object.Destroy(targetBones[i].gameObject);
                else Object.DestroyImmediate(targetBones[i].gameObject);
            }
              
            targetBones.RemoveRange(targetBones.Count - diff, diff);
        }

        targetRenderer.bones = targetBones.ToArray();
        targetRenderer.localBounds = sourceRenderer.localBounds;
    }

}
