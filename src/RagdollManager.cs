/*
 * Collects the rigidbodies and colliders under this object and, from Start, keeps them kinematic
 * and disabled, leaving only the main capsule collider enabled.
 */
using UnityEngine;

public class RagdollManager : MonoBehaviour
{
	private bool isRagdollActive = false;
	public CapsuleCollider mainCollider;
	private Rigidbody[] objs;
	private Collider[] cols;

	void Start()
	{
		objs = GetComponentsInChildren<Rigidbody>();
		cols = GetComponentsInChildren<Collider>();
		DeactivateRagdoll();
	}

	public bool IsRagdollActive()
	{
		return isRagdollActive;
	}

	public void ActivateRagdoll()
	{
	}

	public void DeactivateRagdoll()
	{
		foreach (Rigidbody ragdollBody in objs)
		{
			ragdollBody.isKinematic = true;
		}

		foreach (Collider c in cols)
		{
			c.enabled = false;
		}

		isRagdollActive = false;

		// This runs after the loop, so the main collider ends up enabled even if the search above
		// disabled it.
		if (mainCollider != null)
		{
			mainCollider.enabled = true;
		}
		else
		{
			Debug.LogWarning("'Main Collider' not set for: " + gameObject.transform.parent.name + "!");
		}
	}


}
