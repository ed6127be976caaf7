/*
 * Sets targetJoint's local rotation to the rotationValue Euler angles each time the component is
 * enabled.
 */
using UnityEngine;

public class JointRotator : MonoBehaviour 
{
	public Vector3 rotationValue;
	public Transform targetJoint;
	
	Quaternion jointRotation;

	void OnEnable()
	{
		jointRotation = Quaternion.Euler(rotationValue.x, rotationValue.y, rotationValue.z);
		targetJoint.localRotation = jointRotation;
	}
}
