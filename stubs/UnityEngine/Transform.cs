// Stand-in for the Unity engine: transforms, their maths, the camera and ray casts against sphere
// colliders, written from what the showcase's scripts call. It is not Unity's code.
using System;
using System.Globalization;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine {

	public enum Space { World }

	// Position and rotation in world space; objects have no parents here.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }

		// Degrees from 0 to 360, turned about z, then x, then y, as Quaternion.Euler takes them.
		public Vector3 eulerAngles {
			get {
				N.Quaternion q = rotation.value;
				float x = MathF.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1));
				float y = MathF.Atan2(2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y));
				float z = MathF.Atan2(2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z));
				return new Vector3(Degrees(x), Degrees(y), Degrees(z));
			}
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		static float Degrees (float radians) {
			return (radians / Mathf.Deg2Rad + 360) % 360;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo) {
			rotation = Quaternion.Euler(xAngle, yAngle, zAngle) * rotation;
		}

		// The axis is in this transform's own space and the angle in radians.
		public void RotateAroundLocal (Vector3 axis, float angle) {
			rotation = rotation * new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), angle));
		}
	}

	public struct Quaternion {
		public N.Quaternion value;

		public Quaternion (N.Quaternion value) {
			this.value = value;
		}

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		}

		public static Quaternion operator * (Quaternion lhs, Quaternion rhs) {
			return new Quaternion(lhs.value * rhs.value);
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			return N.Vector3.Transform(point, rotation.value);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static implicit operator N.Vector3 (Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		public static implicit operator Vector3 (N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
		public const float Deg2Rad = MathF.PI / 180;
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = N.Vector3.Normalize(direction);
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;

		// The camera of the object tagged MainCamera.
		public static Camera main {
			get { return Engine.objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c); }
		}

		// A ray from the camera through a screen point, in pixels from the bottom-left.
		public Ray ScreenPointToRay (Vector3 position) {
			float h = MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			Vector3 local = new Vector3((position.x * 2 / Screen.width - 1) * h * Screen.width / Screen.height, (position.y * 2 / Screen.height - 1) * h, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class SphereCollider : Component {
		public float radius = 0.5f;
	}

	public struct LayerMask {
		public int value;

		public static implicit operator int (LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask (int value) { return new LayerMask { value = value }; }
	}

	public struct RaycastHit {
		public Vector3 point;
		public Transform transform;
	}

	public static class Physics {
		// The nearest sphere ahead of the ray, on an object whose layer is in the mask.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit();
			foreach (GameObject o in Engine.objects) {
				SphereCollider sphere = o.GetComponent<SphereCollider>();
				if (!sphere || (layerMask & 1 << o.layer) == 0) continue;
				N.Vector3 offset = (N.Vector3)ray.origin - o.transform.position;
				float b = N.Vector3.Dot(offset, ray.direction);
				float d = b * b - offset.LengthSquared() + sphere.radius * sphere.radius;
				float distance = -b - MathF.Sqrt(d);
				if (d < 0 || distance < 0 || distance > maxDistance) continue;
				maxDistance = distance;
				hitInfo.point = (N.Vector3)ray.origin + distance * (N.Vector3)ray.direction;
				hitInfo.transform = o.transform;
			}
			return hitInfo.transform;
		}
	}
}
