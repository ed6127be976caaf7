// Stand-in for Unity's Physics: no simulation; gravity is kept, and a ray hits the nearest enabled BoxCollider of the
// scene on the layers of its mask (boxes taken as axis-aligned; a ray that starts inside a box does not hit it).
using System;

namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			direction = direction.normalized;
			float nearest = maxDistance;
			bool hit = false;
			foreach (Object o in EngineLoop.LiveObjects(typeof(BoxCollider)))
			{
				BoxCollider box = (BoxCollider)o;
				if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
				Vector3 scale = box.transform.lossyScale;
				Vector3 centre = box.transform.position + Vector3.Scale(box.center, scale);
				Vector3 half = Vector3.Scale(box.size, scale) * 0.5f;
				float enter = 0f, exit = float.PositiveInfinity;
				for (int axis = 0; axis < 3; axis++)
				{
					float min = centre[axis] - Math.Abs(half[axis]), max = centre[axis] + Math.Abs(half[axis]);
					if (direction[axis] == 0f)
					{
						if (origin[axis] < min || origin[axis] > max) { enter = float.PositiveInfinity; break; }
						continue;
					}
					float t1 = (min - origin[axis]) / direction[axis], t2 = (max - origin[axis]) / direction[axis];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				bool inside = enter == 0f;
				if (inside || enter > exit || enter > nearest) continue;
				nearest = enter;
				hit = true;
				hitInfo.point = origin + direction * enter;
				hitInfo.collider = box;
			}
			return hit;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, ~0);
		}
	}
}
