// Stand-in for the Unity engine's vector, rotation and random number types.
using System;

namespace UnityEngine {

	public struct Vector2 {

		public float x;
		public float y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			var to = target - current;
			float distance = to.magnitude;
			if (distance <= maxDistanceDelta || distance == 0) return target;
			return current + to * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion {

		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var t = Cross(new Vector3(q.x, q.y, q.z), v) * 2;
			return v + t * q.w + Cross(new Vector3(q.x, q.y, q.z), t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Quaternion Inverse (Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		// Unity's order: about z, then x, then y.
		public static Quaternion Euler (Vector3 euler) {
			double rad = Math.PI / 360;
			var qx = new Quaternion((float)Math.Sin(euler.x * rad), 0, 0, (float)Math.Cos(euler.x * rad));
			var qy = new Quaternion(0, (float)Math.Sin(euler.y * rad), 0, (float)Math.Cos(euler.y * rad));
			var qz = new Quaternion(0, 0, (float)Math.Sin(euler.z * rad), (float)Math.Cos(euler.z * rad));
			return qy * qx * qz;
		}

		public Vector3 eulerAngles {
			get {
				double deg = 180 / Math.PI;
				double pitch = Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
				double yaw = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double roll = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(pitch * deg), Degrees(yaw * deg), Degrees(roll * deg));
			}
		}

		static float Degrees (double angle) {
			float wrapped = (float)(angle % 360);
			return wrapped < 0 ? wrapped + 360 : wrapped;
		}

		public static Quaternion LookRotation (Vector3 forward) {
			if (forward.magnitude == 0) return identity;
			double deg = 180 / Math.PI;
			double pitch = Math.Atan2(-forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z));
			return Euler(new Vector3((float)(pitch * deg), (float)(Math.Atan2(forward.x, forward.z) * deg), 0));
		}
	}

	public static class Mathf {

		// The critically damped spring that Unity documents, with no speed limit.
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime) {
			float deltaTime = Time.deltaTime;
			if (deltaTime <= 0) return current;
			smoothTime = Math.Max(0.0001f, smoothTime);
			float omega = 2 / smoothTime;
			float x = omega * deltaTime;
			float exp = 1 / (1 + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float temp = (currentVelocity + omega * change) * deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * exp;
			float output = target + (change + temp) * exp;
			if (target - current > 0 == output > target) {
				output = target;
				currentVelocity = 0;
			}
			return output;
		}
	}

	public static class Random {

		/// <summary>
		/// This generator is unseeded and the stub has no Random.InitState, so a run's sequence
		/// cannot be fixed as it can in Unity.
		/// </summary>
		static System.Random generator = new System.Random();

		// The maximum is left out.
		public static int Range (int min, int max) => min < max ? generator.Next(min, max) : min;

		// Both ends are in.
		public static float Range (float min, float max) => min + (max - min) * (float)(generator.Next(int.MaxValue) / (double)(int.MaxValue - 1));
	}
}
