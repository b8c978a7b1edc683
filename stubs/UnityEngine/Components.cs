// Stand-in for UnityEngine's plain components (Animator, ParticleSystem, AudioSource, Renderer,
// MeshRenderer, Rigidbody, Camera, Collider, BoxCollider), Material and Physics.Raycast. Nothing here
// is simulated: the host reads and delivers what the engine would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>The triggers set so far, in order, for the host to read.</summary>
        public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public class Material : Object
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
        public Vector2 mainTextureOffset;

        public void SetTextureOffset(string name, Vector2 value)
        {
            if (name == "_MainTex")
            {
                mainTextureOffset = value;
            }
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        /// <summary>Each renderer starts with a material of its own.</summary>
        public Material material { get; set; } = new Material();
    }

    public class MeshRenderer : Renderer
    {
    }

    public enum RigidbodyConstraints
    {
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public RigidbodyConstraints constraints { get; set; }
    }

    public class Camera : Behaviour
    {
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest enabled box collider on an active object that the ray enters within maxDistance.
        /// Boxes are axis-aligned; a box the ray starts inside is not hit.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float[] from = { origin.x, origin.y, origin.z };
            float[] along = { direction.x, direction.y, direction.z };
            foreach (var box in Host.Active<BoxCollider>().Where(b => b.enabled))
            {
                Vector3 middle = box.transform.position + box.center;
                Vector3 half = Vector3.Scale(box.size, box.transform.lossyScale) * 0.5f;
                float[] low = { middle.x - half.x, middle.y - half.y, middle.z - half.z };
                float[] high = { middle.x + half.x, middle.y + half.y, middle.z + half.z };
                float enter = float.NegativeInfinity, leave = float.PositiveInfinity;
                for (int axis = 0; axis < 3; axis++)
                {
                    if (along[axis] == 0f)
                    {
                        if (from[axis] < low[axis] || from[axis] > high[axis]) leave = float.NegativeInfinity;
                        continue;
                    }
                    float a = (low[axis] - from[axis]) / along[axis], b = (high[axis] - from[axis]) / along[axis];
                    enter = Math.Max(enter, Math.Min(a, b));
                    leave = Math.Min(leave, Math.Max(a, b));
                }
                float distance = enter * direction.magnitude;
                if (enter > 0f && enter <= leave && distance <= maxDistance && (!hitInfo.collider || distance < hitInfo.distance))
                {
                    hitInfo = new RaycastHit { collider = box, distance = distance };
                }
            }
            return hitInfo.collider;
        }
    }
}
