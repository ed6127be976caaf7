/*
 * Writes a fixed set of float, Vector3, Quaternion and Transform results as one console message at
 * Start, each with sixteen decimal places and its hash code. The inputs are nine constants,
 * printed raw, then through the square root of the absolute value and through sine, then combined
 * into vectors, rotations and a parent-child transform pair. The output can be compared line by
 * line between runs.
 */
using System.Text;
using UnityEngine;

public class FPTests : MonoBehaviour {

    public FPTests () {
    }

    /// <summary>
    /// Float hash codes are derived from the bits, so the number in parentheses can differ even
    /// when the rounded decimal text matches.
    /// </summary>
    private void PrintValue (StringBuilder sb, string label, float value) {
        sb.AppendFormat ("{0}: {1:0.0000000000000000} ({2})\n", label, value, value.GetHashCode ());
    }

    /// <summary>
    /// The vector and quaternion overloads label each component, e.g. label.x, and reuse the float
    /// form.
    /// </summary>
    private void PrintValue (StringBuilder sb, string label, Vector3 value) {
        PrintValue (sb, label + ".x", value.x);
        PrintValue (sb, label + ".y", value.y);
        PrintValue (sb, label + ".z", value.z);
    }

    private void PrintValue (StringBuilder sb, string label, Quaternion value) {
        PrintValue (sb, label + ".x", value.x);
        PrintValue (sb, label + ".y", value.y);
        PrintValue (sb, label + ".z", value.z);
        PrintValue (sb, label + ".w", value.w);
    }

    private void Start () {
        StringBuilder sb = new StringBuilder ();
        sb.AppendLine ("================================================ ");
        sb.AppendLine ("============= FLOATING POINT TESTS ============= ");

        float[] floats = new float[] {
            0.3f, 1 / 3f, 50.333331f, 336.14159f, -0.44879896f, 1 / 7f, -1.8571428f, 1 / 2f, 0.001f
        };

        foreach (float value in floats) {
            PrintValue (sb, "Value", value);
        }

        foreach (float value in floats) {
            PrintValue (sb, "Mathf.Sqrt(Mathf.Abs(value))", Mathf.Sqrt (Mathf.Abs (value)));
        }

        foreach (float value in floats) {
            PrintValue (sb, "Mathf.Sin(value)", Mathf.Sin (value));
        }

        // Midpoint lerp of vector1 and vector2, e.g. x = (0.3 + 336.14159) / 2, about 168.2208.
        Vector3 vector1 = new Vector3 (floats[0], floats[1], floats[2]);
        Vector3 vector2 = new Vector3 (floats[3], floats[4], floats[5]);
        Vector3 lerpVector = Vector3.Lerp (vector1, vector2, 1f / 2f);
        PrintValue (sb, "lerp Vector3", lerpVector);
        PrintValue (sb, "lerp Vector3.magnitude", lerpVector.magnitude);

        // Angles are in degrees: floats[6] is about -1.857 and floats[7] is 0.5, each around a
        // normalized vector.
        Quaternion quat1 = Quaternion.AngleAxis (floats[6], vector1.normalized);
        Quaternion quat2 = Quaternion.AngleAxis (floats[7], vector2.normalized);
        Quaternion lerpQuat = Quaternion.Lerp (quat1, quat2, 1f / 2f);
        PrintValue (sb, "lerp Quaternion", lerpQuat);

        GameObject parent = new GameObject ("parent");
        parent.transform.position = vector1;
        parent.transform.rotation = quat1;
        // SetParent with true keeps the world pose, so localPosition and localRotation below are
        // recomputed relative to this object and to parent.
        parent.transform.SetParent (gameObject.transform, true);

        GameObject child = new GameObject ("child");
        child.transform.position = vector2;
        child.transform.rotation = quat2;
        child.transform.SetParent (parent.transform, true);

        PrintValue (sb, "Transform parent.position", parent.transform.position);
        PrintValue (sb, "Transform child.position", child.transform.position);

        PrintValue (sb, "Transform parent.rotation", parent.transform.rotation);
        PrintValue (sb, "Transform child.rotation", child.transform.rotation);

        PrintValue (sb, "Transform parent.localPosition", parent.transform.localPosition);
        PrintValue (sb, "Transform child.localPosition", child.transform.localPosition);

        PrintValue (sb, "Transform parent.localRotation", parent.transform.localRotation);
        PrintValue (sb, "Transform child.localRotation", child.transform.localRotation);

        sb.AppendLine("=========== END FLOATING POINT TESTS =========== ");
        sb.AppendLine("================================================ ");

        // Unity defers Destroy to the end of the frame; the text is already built, so printing
        // afterwards is unaffected.
        Destroy(child);
        Destroy(parent);

        print(sb.ToString ());
    }
}
