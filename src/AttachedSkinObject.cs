/*
 * Asset describing one prop to attach to a character body part, with its prefab and placement
 * offsets.
 */
using UnityEngine;

[System.Serializable]
public class AttachedSkinObject : ScriptableObject
{
    public string m_name;
    public GameObject obj;
    public Vector3 objPosition;
    public Vector3 objRotation;
    public Vector3 objScale;
    public bool showSkinObject = false;
    [SerializeField]
    public BodyPart pivotID = BodyPart.head;

    public void Init(string _name)
    {
        m_name = _name;
    }

    public void SpawnObject(Transform pivot)
    {
        Quaternion _rot = Quaternion.Euler(objRotation);
        // Spawns a copy parented to pivot, using objPosition and objRotation (Euler degrees) as
        // world-space values.
        Instantiate(obj, objPosition, _rot, pivot);
    }
}
