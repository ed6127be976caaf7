/*
 * Component that tags a scene object with a body part, head by default.
 */
using UnityEngine;
using UnityEngine.UI;

public class AttachedSkinObjects : MonoBehaviour
{
    [SerializeField]
    public BodyPart pivotID = BodyPart.head;
}
