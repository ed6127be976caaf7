// Stand-in for the Camera Path asset's CameraPath component: the path's settings the game reads; its points are scene data that is not kept, so mirroring only flips the mirrored flag and the start position is kept as given.
using UnityEngine;

public class CameraPath : MonoBehaviour
{
	public string cameraPathID = "";
	public bool mirrored;
	public bool followTargetPosition;
	public bool startsFromCameraPosition;
	public Vector3 startPosition;

	public void MirrorPoints()
	{
		mirrored = !mirrored;
	}

	public void SetStartPosition(Vector3 position)
	{
		startPosition = position;
	}
}
