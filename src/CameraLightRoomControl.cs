/*
 * Drives a mouse-controlled camera rig in LateUpdate. Left-drag pans this transform in world X and
 * Y, and right-drag moves it along world Z, each clamped to a box whose side and upper limits come
 * from the outer fields. Scrolling narrows or widens cam's field of view between 6 and 60 degrees,
 * then the transform turns to face target when one is set.
 */
using UnityEngine;

public class CameraLightRoomControl : MonoBehaviour
{
	public Camera cam;
	public Transform target;
	private Vector3 dragOrigin;
	public float dragSpeed = 2f;
	public bool cameraDragging =true;

	public float outerLeft = -10f;
	public float outerRight = 10f;
	public float outerUp = 13f;

	void LateUpdate () {
		if(Input.GetMouseButton(0)) {
			if(Input.GetMouseButtonDown(0)) {
				// Returning on the press frame leaves the object still and also skips zoom and
				// LookAt for that frame.
				dragOrigin = Input.mousePosition;
				return;
			}
			if(!Input.GetMouseButton(0)) {
				return;
			}
			// The offset is measured from the press point, not the last frame, so holding still
			// keeps moving: half a screen right gives pos.x 0.5 and, at dragSpeed 2, one world
			// unit per frame.
			Vector3 pos = cam.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
			Vector3 move = new Vector3(pos.x * dragSpeed, pos.y * dragSpeed, 0);
			transform.Translate(move, Space.World);
			transform.position =  new Vector3(
					Mathf.Clamp(transform.position.x, outerLeft, outerRight),
					Mathf.Clamp(transform.position.y, 3, outerUp),
					Mathf.Clamp(transform.position.z, -10, 7));
			if(transform.position.x > outerLeft || transform.position.x < outerRight) {
				if(transform.position.z > 7 && transform.position.z < outerLeft) { 
					move = new Vector3(0, 0, pos.y * dragSpeed);
					transform.Translate(move, Space.World);
					transform.position =  new Vector3(
							Mathf.Clamp(transform.position.x, outerLeft, outerRight),
							Mathf.Clamp(transform.position.y, 3, outerUp),
							Mathf.Clamp(transform.position.z, outerLeft, 7));
				}
			}
		}
		if(Input.GetMouseButton(1)) {
			if(Input.GetMouseButtonDown(1)) {
				dragOrigin = Input.mousePosition;
				return;
			}
			if(!Input.GetMouseButton(1)) {
				return;
			}
			Vector3 pos = cam.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
			Vector3 move = new Vector3(0, 0, pos.y * dragSpeed);
			transform.Translate(move, Space.World);
			transform.position =  new Vector3(
					Mathf.Clamp(transform.position.x, outerLeft, outerRight),
					Mathf.Clamp(transform.position.y, 3, outerUp),
					Mathf.Clamp(transform.position.z, -10, 7));
		}
		if (Input.GetAxis("Mouse ScrollWheel") > 0)
		{
			// The step ignores how far the wheel turned: 2 × 0.02 s × 15 gives 0.6 degrees per
			// frame.
			float fov = cam.fieldOfView - dragSpeed * Time.deltaTime * 15.0f;
			cam.fieldOfView = Mathf.Clamp(fov, 6f, 60f);
		}
		if (Input.GetAxis("Mouse ScrollWheel") < 0)
		{
			float fov = cam.fieldOfView + dragSpeed * Time.deltaTime * 15.0f;
			cam.fieldOfView = Mathf.Clamp(fov, 6f, 60f);
		}

		if (target != null) {
			transform.LookAt (target);
		}
	}
}
