/*
 * Captures a Rigidbody's physics state for the game-state record: velocities, drag, mass, flags,
 * constraints, collision and interpolation modes, centre of mass, inertia, pose and solver
 * settings. Each value goes through collector.HashAndCollect under a key equal to its property
 * name, and the returned value is stored in the record. The name is copied directly, and the
 * transform and game object are passed on to ClassSerializer.Serialize.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	[Preserve]
	public class ClassSerializerUnityEngineRigidbody : PublicClassSerializer<Rigidbody, SerializedDataUnityEngineRigidbody, ClassSerializerUnityEngineRigidbody>
	{
		protected override void Serialize(Rigidbody obj, ref SerializedDataUnityEngineRigidbody data, GameStateCollector collector)
		{
			// Every property read here is a live getter on the Rigidbody, so the record reflects
			// the body as it is when Serialize runs.
			data.velocity = collector.HashAndCollect("velocity", obj.velocity);
			data.angularVelocity = collector.HashAndCollect("angularVelocity", obj.angularVelocity);
			data.drag = collector.HashAndCollect("drag", obj.drag);
			data.angularDrag = collector.HashAndCollect("angularDrag", obj.angularDrag);
			data.mass = collector.HashAndCollect("mass", obj.mass);
			data.useGravity = collector.HashAndCollect("useGravity", obj.useGravity);
			data.maxDepenetrationVelocity = collector.HashAndCollect("maxDepenetrationVelocity", obj.maxDepenetrationVelocity);
			data.isKinematic = collector.HashAndCollect("isKinematic", obj.isKinematic);
			data.freezeRotation = collector.HashAndCollect("freezeRotation", obj.freezeRotation);
			data.constraints = collector.HashAndCollect("constraints", obj.constraints);
			data.collisionDetectionMode = collector.HashAndCollect("collisionDetectionMode", obj.collisionDetectionMode);
			data.centerOfMass = collector.HashAndCollect("centerOfMass", obj.centerOfMass);
			// worldCenterOfMass is recorded alongside centerOfMass, which Unity gives relative to
			// the body's transform.
			data.worldCenterOfMass = collector.HashAndCollect("worldCenterOfMass", obj.worldCenterOfMass);
			data.inertiaTensorRotation = collector.HashAndCollect("inertiaTensorRotation", obj.inertiaTensorRotation);
			data.inertiaTensor = collector.HashAndCollect("inertiaTensor", obj.inertiaTensor);
			data.detectCollisions = collector.HashAndCollect("detectCollisions", obj.detectCollisions);
			// position and rotation are the body's own pose, read separately from the transform
			// serialized below.
			data.position = collector.HashAndCollect("position", obj.position);
			data.rotation = collector.HashAndCollect("rotation", obj.rotation);
			data.interpolation = collector.HashAndCollect("interpolation", obj.interpolation);
			data.solverIterations = collector.HashAndCollect("solverIterations", obj.solverIterations);
			data.solverVelocityIterations = collector.HashAndCollect("solverVelocityIterations", obj.solverVelocityIterations);
			data.sleepThreshold = collector.HashAndCollect("sleepThreshold", obj.sleepThreshold);
			data.maxAngularVelocity = collector.HashAndCollect("maxAngularVelocity", obj.maxAngularVelocity);
			data.name = obj.name;
			data.transform = ClassSerializer.Serialize("transform", obj.transform, collector);
			data.gameObject = ClassSerializer.Serialize("gameObject", obj.gameObject, collector);
		}
	}
}
