/*
 * Drives three camera scripts from single calls: StartCamera starts gameplay on each, and SetLimb
 * makes all three follow the followBone of the given limb's MemberObject.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
{
	public CameraScriptNew mainCamera;

	public CameraScriptNew cinematicCam01;

	public CameraScriptNew cinematicCam02;

	public GameObject lastLimbDismember;

	public void StartCamera()
	{
		mainCamera.StartGameplay();
		cinematicCam01.StartGameplay();
		cinematicCam02.StartGameplay();
	}

	public void SetLimb(GameObject _Limb)
	{
		Transform followBone = _Limb.GetComponent<MemberObject>().followBone;
		mainCamera.atachFollowObject(followBone);
		cinematicCam01.atachFollowObject(followBone);
		cinematicCam02.atachFollowObject(followBone);
	}
}
