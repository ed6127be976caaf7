using UnityEngine;

/// <summary>
/// Steps a simple body with a box extent by hand. AddForce either accumulates forces or changes
/// velocity directly, and Simulate adds gravity, integrates velocity and position, and raycasts
/// down against the Ground layer to land and bounce. Friction slows horizontal motion on ground
/// contact, and Reset clears all motion before reuse.
/// </summary>
class SimplePhysicsObject
{
    public Vector3 Position
    {
        get { return position; }
        set { position = value; }
    }

    public Vector3 BoundsSize
    {
        get { return boundsSize; }
        set { boundsSize = value; }
    }

    // In kg
    private float mass = 1;
    private float friction = 20;
    private float restitution = 0.2f;

    private Vector3 position;
    private Vector3 velocity;
    private Vector3 appliedForces;
    
    private Vector3 boundsSize = new Vector3(0.5f, 0.5f, 0.5f);
    /// <summary>
    /// Mask with only the Ground layer's bit set, which limits the landing raycast to that layer.
    /// </summary>
    private int groundLayerMask = 1 << LayerMask.NameToLayer("Ground");

    private bool isGrounded;

    private float minX;
    private float maxX;
    
    public void Simulate(float deltaTime)
    {
        AddForce(Physics.gravity, ForceMode.Acceleration);

        velocity += appliedForces * deltaTime;

        // Accumulated forces last one step, so a continuous force must be added again every frame.
        appliedForces = Vector3.zero;

        // Collision detection
        Vector3 halfBounds = Vector3.up * boundsSize.y * 0.5f;
        Vector3 positionDelta = velocity * deltaTime;
        
        Vector3 newPosition = position + positionDelta;

        RaycastHit hit;
        // The ray starts at the top of the box and spans its full height plus this step's fall, so
        // only a falling step can land.
        if (positionDelta.y < 0 &&
            Physics.Raycast(position + halfBounds, Vector3.down, out hit, -positionDelta.y + halfBounds.y * 2, groundLayerMask))
        {
            // Lifts the new position so the box bottom rests on the hit point. For example, height
            // 0.5, new y -0.1 and ground y 0 give a tolerance of 0.35, ending at y 0.25.
            float collisionTolerance = halfBounds.y - newPosition.y + hit.point.y;
            newPosition.y += collisionTolerance;
            // Reverses the vertical speed, scaled by restitution: for example, -5 becomes 1.
            velocity.y *= -restitution;

            // Below 0.001 the bounce ends and the body counts as grounded.
            if (Mathf.Abs(velocity.y) < 0.001f)
            {
                velocity.y = 0;
                isGrounded = true;
            }
            else
            {
                // A bouncing contact also gets friction here, while isGrounded keeps its previous
                // value.
                ApplyFriction(deltaTime);
            }
        }
        else
        {
            isGrounded = false;
        }

        // Apply friction
        if (isGrounded)
        {
            ApplyFriction(deltaTime);
        }

        position = newPosition;

        Debug.DrawLine(position + Vector3.Scale(boundsSize, new Vector3(-0.5f, -0.5f, 0)), position + Vector3.Scale(boundsSize, new Vector3(0.5f, -0.5f, 0)), Color.green, Time.fixedDeltaTime);
        Debug.DrawLine(position + Vector3.Scale(boundsSize, new Vector3(0.5f, -0.5f, 0)), position + Vector3.Scale(boundsSize, new Vector3(0.5f, 0.5f, 0)), Color.green, Time.fixedDeltaTime);
        Debug.DrawLine(position + Vector3.Scale(boundsSize, new Vector3(0.5f, 0.5f, 0)), position + Vector3.Scale(boundsSize, new Vector3(-0.5f, 0.5f, 0)), Color.green, Time.fixedDeltaTime);
        Debug.DrawLine(position + Vector3.Scale(boundsSize, new Vector3(-0.5f, 0.5f, 0)), position + Vector3.Scale(boundsSize, new Vector3(-0.5f, -0.5f, 0)), Color.green, Time.fixedDeltaTime);
    }

    void ApplyFriction(float deltaTime)
    {
        if (velocity.x != 0)
        {
            // Deceleration is mass × friction × UFE.config.gravity. For example, 1, 20 and 10 over
            // 0.02 s remove 4 units of x speed, and the speed stops at zero rather than reversing.
            float frictionMagnitude = mass * friction * UFE.config.gravity;

            float amount = Mathf.Min(Mathf.Abs(velocity.x), frictionMagnitude * deltaTime) * Mathf.Sign(velocity.x);
            velocity.x -= amount;
        }
    }

    public void AddForce(Vector3 force, ForceMode mode)
    {
        switch (mode)
        {
            case ForceMode.Force:
                appliedForces += force / mass;
                break;
            case ForceMode.Acceleration:
                appliedForces += force;
                break;
            case ForceMode.Impulse:
                velocity += force / mass;
                break;
            case ForceMode.VelocityChange:
                velocity += force;
                break;
        }
    }

    public void Reset(Vector3 initialPosition)
    {
        position = initialPosition;
        velocity = Vector3.zero;
        appliedForces = Vector3.zero;
        isGrounded = false;
    }

    internal void SetHorizontalLimits(float min, float max)
    {
        minX = min;
        maxX = max;
    }
}
