/*
 * Draws the hurt box of the HazardScript on the same object as a cyan wire gizmo in the Scene
 * view, in edit mode too. Update copies the hurt box each frame. OnDrawGizmos draws it relative to
 * the object's position, as a sphere for circle shapes or as four lines for rectangles.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DrawGizmosHazard : MonoBehaviour {

    public HurtBox hurtBox;
    public float minDistanceFromHazard = 0f;
    public HazardScript hazardScript;

    void Start()
    {
        hazardScript = GetComponent<HazardScript>();
    }

    void Update ()
    {
        // Re-reading every frame keeps the gizmo in step with edits to the hazard info; with no
        // HazardScript nothing is drawn.
        hurtBox = hazardScript != null ? hazardScript.hazardInfo.hurtBox : null;
        minDistanceFromHazard = 2f;
        
    }

    public Rect GetBounds()
    {
        return new Rect();
    }

    void GizmosDrawRectangle(Vector3 topLeft, Vector3 bottomLeft, Vector3 bottomRight, Vector3 topRight)
    {
        Gizmos.DrawLine(topLeft, bottomLeft);
        Gizmos.DrawLine(bottomLeft, bottomRight);
        Gizmos.DrawLine(bottomRight, topRight);
        Gizmos.DrawLine(topRight, topLeft);
    }

    void OnDrawGizmos()
    {
        if (hurtBox != null)
        {
            Gizmos.color = Color.cyan;
            Vector3 hazardPosition = transform.position;
            // Without a loaded config, or with 3D hit detection off, the gizmo is flattened onto z
            // = 0.
            if (UFE.config == null || UFE.config.detect3D_Hits == false)
                hazardPosition.z = 0;
            if (hurtBox.shape == HitBoxShape.circle)
            {
                hazardPosition = hazardPosition + new Vector3(hurtBox.offSet.x, hurtBox.offSet.y, 0f);
                Gizmos.DrawWireSphere(hazardPosition, hurtBox.radius);

            }
            else
            {
                // Corners are offsets from the hazard position: a rect at (1, 2) sized 3 by 4 on a
                // hazard at the origin spans x 1 to 4 and y 2 to 6.
                Vector3 topLeft = new Vector3(hurtBox.rect.x, hurtBox.rect.y) + hazardPosition;
                Vector3 topRight = new Vector3(hurtBox.rect.x + hurtBox.rect.width, hurtBox.rect.y) + hazardPosition;
                Vector3 bottomLeft = new Vector3(hurtBox.rect.x, hurtBox.rect.y + hurtBox.rect.height) + hazardPosition;
                Vector3 bottomRight = new Vector3(hurtBox.rect.x + hurtBox.rect.width, hurtBox.rect.y + hurtBox.rect.height) + hazardPosition;

                // Following X bounds zeroes the stored rect x and places the left edges half a
                // rect width before the bounds x and the right edges half a width past the bounds
                // width.
                if (hurtBox.followXBounds)
                {
                    hurtBox.rect.x = 0;
                    topLeft.x = GetBounds().x - hurtBox.rect.width / 2;
                    topRight.x = GetBounds().width + hurtBox.rect.width / 2;
                    bottomLeft.x = GetBounds().x - hurtBox.rect.width / 2;
                    bottomRight.x = GetBounds().width + hurtBox.rect.width / 2;
                }
                // Y bounds work the same way, with top edges from the bounds height and bottom
                // edges from the bounds y.
                if (hurtBox.followYBounds)
                {
                    hurtBox.rect.y = 0;
                    topLeft.y = (GetBounds().height + hurtBox.rect.height / 2);
                    topRight.y = GetBounds().height + hurtBox.rect.height / 2;
                    bottomLeft.y = GetBounds().y - hurtBox.rect.height / 2;
                    bottomRight.y = GetBounds().y - hurtBox.rect.height / 2;
                }

                GizmosDrawRectangle(topLeft, bottomLeft, bottomRight, topRight);
            }
        }
    }
}
