// Stand-in for the Unity engine: colliders, bodies and rays. Nothing moves by itself and no
// overlap is detected; the host sends the trigger and collision messages.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>An axis-aligned box centred on its transform, size scaled by localScale.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class WheelCollider : Collider
	{
		public float steerAngle;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public RigidbodyConstraints constraints;
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 1,
		FreezePositionY = 2,
		FreezePositionZ = 4,
		FreezeRotation = 8
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest enabled BoxCollider of an active object; boxes that hold the
		/// origin are not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject g in EngineHost.objects)
			{
				if (!g.activeInHierarchy) continue;
				foreach (BoxCollider box in g.components.OfType<BoxCollider>().Where(b => b.enabled))
				{
					float distance = Entry(box, origin, direction);
					if (distance >= 0 && distance <= maxDistance && distance < nearest)
					{
						nearest = distance;
						hitInfo.transform = g.transform;
						hitInfo.point = origin + direction * distance;
					}
				}
			}
			return nearest != float.MaxValue;
		}

		static float Entry(BoxCollider box, Vector3 origin, Vector3 direction)
		{
			Transform t = box.transform;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] c = { t.position.x, t.position.y, t.position.z };
			float[] half = { box.size.x * t.localScale.x / 2, box.size.y * t.localScale.y / 2, box.size.z * t.localScale.z / 2 };
			float enter = float.MinValue, exit = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float min = c[i] - half[i], max = c[i] + half[i];
				if (d[i] == 0)
				{
					if (o[i] < min || o[i] > max) return -1;
					continue;
				}
				float t1 = (min - o[i]) / d[i], t2 = (max - o[i]) / d[i];
				enter = Math.Max(enter, Math.Min(t1, t2));
				exit = Math.Min(exit, Math.Max(t1, t2));
			}
			return enter <= exit && enter >= 0 ? enter : -1;
		}
	}
}
