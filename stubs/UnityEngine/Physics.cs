// Stand-in for the engine's physics, kept plain: box and sphere colliders at their objects' positions,
// trigger messages, sphere checks and a character controller that the solid colliders stop.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A box of size, or a sphere when radius is above 0, centred on its object.</summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);
        public float radius;

        internal bool live => !destroyed && gameObject.activeInHierarchy;

        /// <summary>How far the point lies outside the shape, were its object at center.</summary>
        internal float Distance(Vector3 point, Vector3 center)
        {
            if (radius > 0) return MathF.Max(0, (point - center).magnitude - radius);
            var outside = new Vector3(Gap(point.x - center.x, size.x), Gap(point.y - center.y, size.y), Gap(point.z - center.z, size.z));
            return outside.magnitude;
        }

        static float Gap(float offset, float extent) => MathF.Max(0, MathF.Abs(offset) - extent / 2);

        internal bool Overlaps(Collider other, Vector3 center)
        {
            if (radius > 0) return other.Distance(center, other.transform.position) < radius;
            if (other.radius > 0) return Distance(other.transform.position, center) < other.radius;
            Vector3 d = other.transform.position - center;
            return MathF.Abs(d.x) * 2 < size.x + other.size.x && MathF.Abs(d.y) * 2 < size.y + other.size.y && MathF.Abs(d.z) * 2 < size.z + other.size.z;
        }
    }

    /// <summary>A box collider whose Move stops short of any solid collider outside its own tree.</summary>
    public class CharacterController : Collider
    {
        public void Move(Vector3 motion)
        {
            var solid = Physics.Colliders().Where(c => !c.isTrigger && c.transform.root != transform.root).ToList();
            bool Blocked(Vector3 step) => solid.Any(c => Overlaps(c, transform.position + step));
            foreach (var step in new[] { new Vector3(motion.x, 0, 0), new Vector3(0, motion.y, 0), new Vector3(0, 0, motion.z) })
            {
                float free = 0, blocked = 1;
                if (Blocked(step))
                    for (int i = 0; i < 16; i++)
                    {
                        float half = (free + blocked) / 2;
                        if (Blocked(step * half)) blocked = half; else free = half;
                    }
                else free = 1;
                transform.position += step * free;
            }
        }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePosition = 14,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
    }

    /// <summary>Only holds its constraints: nothing here falls.</summary>
    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
        public static implicit operator int(LayerMask mask) => mask.value;
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static List<Collider> Colliders() =>
            Engine.objects.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.live).ToList();

        public static bool CheckSphere(Vector3 position, float radius, LayerMask layerMask) =>
            Colliders().Any(c => (layerMask.value & 1 << c.gameObject.layer) != 0 && c.Distance(position, c.transform.position) < radius);

        /// <summary>
        /// Sends OnTriggerEnter and OnTriggerExit to both objects as two colliders, one of them a trigger,
        /// start or stop overlapping; a pair with a collider gone or hidden ends without a message.
        /// </summary>
        internal static void Step()
        {
            var colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b, a.transform.position))
                        now.Add((a, b));
                }
            foreach (var (a, b) in touching.Where(pair => !now.Contains(pair) && pair.Item1.live && pair.Item2.live).ToList())
                Tell(a, b, "OnTriggerExit");
            foreach (var (a, b) in now.Where(pair => !touching.Contains(pair)).ToList())
                Tell(a, b, "OnTriggerEnter");
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Tell(Collider a, Collider b, string message)
        {
            foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(behaviour, message, b);
            foreach (var behaviour in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(behaviour, message, a);
        }
    }
}
