// Stand-in for UFE's PhysicsData: a character's walking speeds, jump force and distance, weight, friction and jump rules.
[System.Serializable]
public class PhysicsData
{
	public float moveForwardSpeed;
	public float moveBackSpeed;
	public float jumpForce;
	public float jumpDistance;
	public float weight;
	public float friction;
	public float groundCollisionMass;
	public bool canJump = true;
	public int jumpDelay;
	public int multiJumps;
}
