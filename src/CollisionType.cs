/// <summary>
/// Lists collider roles (body, hit, none and throw), numbered by declaration order.
/// </summary>
public enum CollisionType
{
    bodyCollider, hitCollider, noCollider, throwCollider
}
