// Stand-in for the engine's maths types: only what src/ calls, handed on to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public float magnitude => ((N.Vector3)this).Length();
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
        public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => N.Vector3.Add(a, b);
        public static Vector3 operator -(Vector3 a, Vector3 b) => N.Vector3.Subtract(a, b);
        public static Vector3 operator *(Vector3 a, float d) => N.Vector3.Multiply(a, d);
        public static Vector3 operator /(Vector3 a, float d) => N.Vector3.Divide(a, d);

        /// <summary>
        /// Trailing zeros are dropped here, so (0, 1, 0) prints as "(0, 1, 0)". Unity prints two
        /// fixed decimals, as "(0.00, 1.00, 0.00)".
        /// </summary>
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        internal N.Quaternion q;

        internal Quaternion(N.Quaternion q) { this.q = q; }

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

        /// <summary>Turns z degrees about z, then x about x, then y about y.</summary>
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));

        internal Quaternion inverse => new Quaternion(N.Quaternion.Inverse(q));

        public Vector3 eulerAngles
        {
            get
            {
                Vector3 f = this * Vector3.forward, u = this * Vector3.up, r = this * new Vector3(1, 0, 0);
                return new Vector3(Degrees(MathF.Atan2(-f.y, MathF.Sqrt(f.x * f.x + f.z * f.z))), Degrees(MathF.Atan2(f.x, f.z)), Degrees(MathF.Atan2(r.y, u.y)));
            }
        }

        static float Degrees(float radians) => (radians * Mathf.Rad2Deg % 360 + 360) % 360;

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
        public static Vector3 operator *(Quaternion a, Vector3 v) => N.Vector3.Transform(v, a.q);
    }

    public static class Mathf
    {
        public const float Rad2Deg = 180f / MathF.PI;
        public const float Deg2Rad = MathF.PI / 180f;

        public static float Atan2(float y, float x) => MathF.Atan2(y, x);
        public static float Sqrt(float f) => MathF.Sqrt(f);

        /// <summary>
        /// Eases current towards target along the shorter way round, as a critically damped spring that
        /// settles in about smoothTime; currentVelocity carries the spring's speed between frames.
        /// </summary>
        public static float SmoothDampAngle(float current, float target, ref float currentVelocity, float smoothTime)
        {
            // This takes no maxSpeed and does not stop overshoot, and it uses an exact
            // exponential. Unity clamps the speed, uses a polynomial approximation of the decay,
            // and snaps to the target when the step would pass it.
            float omega = 2f / MathF.Max(0.0001f, smoothTime), dt = Time.deltaTime;
            float offset = ((current - target) % 360 + 540) % 360 - 180;
            float push = (currentVelocity + omega * offset) * dt, decay = MathF.Exp(-omega * dt);
            currentVelocity = (currentVelocity - omega * push) * decay;
            return current - offset + (offset + push) * decay;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white => new Color(1, 1, 1, 1);
        public static Color black => new Color(0, 0, 0, 1);
        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color blue => new Color(0, 0, 1, 1);
        public static Color yellow => new Color(1, 1, 0, 1);
        public static Color magenta => new Color(1, 0, 1, 1);

        /// <summary>
        /// Trailing zeros are dropped here, so white prints as "RGBA(1, 1, 1, 1)". Unity prints
        /// three fixed decimals.
        /// </summary>
        public override string ToString() => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
    }

    /// <summary>There is no renderer: gizmos draw nothing.</summary>
    public static class Gizmos
    {
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
