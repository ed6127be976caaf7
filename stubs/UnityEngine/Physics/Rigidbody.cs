// Stand-in for Unity's Rigidbody: keeps its physical settings and velocity; position and rotation are the transform's;
// AddForce changes the velocity as Unity's force modes do for one fixed step. There is no simulation that moves it.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float drag;
		public float angularDrag = 0.05f;
		public float mass = 1f;
		public bool useGravity = true;
		public float maxDepenetrationVelocity = 1e32f;
		public bool isKinematic;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;
		public CollisionDetectionMode collisionDetectionMode;
		public Vector3 centerOfMass;
		public Quaternion inertiaTensorRotation = Quaternion.identity;
		public Vector3 inertiaTensor = Vector3.one;
		public bool detectCollisions = true;
		public RigidbodyInterpolation interpolation;
		public int solverIterations = 6;
		public int solverVelocityIterations = 1;
		public float sleepThreshold = 0.005f;
		public float maxAngularVelocity = 7f;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		public Vector3 worldCenterOfMass { get { return transform.position + transform.rotation * centerOfMass; } }

		public void MovePosition(Vector3 position) { this.position = position; }

		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			switch (mode)
			{
				case ForceMode.Force: velocity += force * (Time.fixedDeltaTime / mass); break;
				case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				case ForceMode.VelocityChange: velocity += force; break;
			}
		}
	}
}
