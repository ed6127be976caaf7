// Stand-in for UFE's HeadLookScript component: holds the head-look settings the game-state serializer copies (SerializedDataHeadLookScript); no bones are turned.
using UnityEngine;

public class HeadLookScript : MonoBehaviour
{
	public Vector3 headLookVector = Vector3.forward;
	public Vector3 headUpVector = Vector3.up;
	public Vector3 target = Vector3.zero;
	public float effect = 1;
	public bool overrideAnimation;
	public Transform rootNode;
	public BendingSegment[] segments = new BendingSegment[0];
	public NonAffectedJoints[] nonAffectedJoints = new NonAffectedJoints[0];
}
