using UnityEngine;

/// <summary>
/// Snaps a bone onto a destination's position and rotation, resets its scale to one and zeroes its
/// velocity, so the target needs a Rigidbody. The second overload then pushes the bone within the
/// XY plane.
/// </summary>
public static class ResetBone_animation
{
    public static void ResetBonePosition(Transform target, Transform destination)
    {
        FrameLog.LogFormat(LogType.Log, "ResetBonePosition {0} {1}", target, destination);
        target.transform.position = destination.position;
        target.transform.rotation = destination.rotation;
        target.transform.localScale = new Vector3(1f, 1f, 1f);
        target.GetComponent<Rigidbody>().velocity = Vector3.zero;
    }

    public static void ResetBonePosition(Transform target, Transform destination, float force, Vector2 forceDirection)
    {
        target.transform.position = destination.position;
        target.transform.rotation = destination.rotation;
        target.transform.localScale = new Vector3(1f, 1f, 1f);
        target.GetComponent<Rigidbody>().velocity = Vector3.zero;
        // For example, a force of 10 with direction (0.6, 0.8) adds (6, 8, 0) in the default Force
        // mode.
        target.GetComponent<Rigidbody>().AddForce(force * forceDirection.x, force * forceDirection.y, 0);
    }
}
