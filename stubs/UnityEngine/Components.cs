// Stand-in for the Unity engine: the built-in components the scripts read (camera, renderers,
// colliders, audio). Nothing is drawn or heard; each keeps the values the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        /// <summary>A plain perspective projection onto the screen, in pixels from the bottom left.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float tan = (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            float aspect = (float)Screen.width / Screen.height;
            float x = (p.x / (p.z * tan * aspect) + 1) * Screen.width / 2;
            float y = (p.y / (p.z * tan) + 1) * Screen.height / 2;
            return new Vector3(x, y, p.z);
        }

        internal override void CopyFrom(Component source) { fieldOfView = ((Camera)source).fieldOfView; }
    }

    public class Material : Object
    {
        internal readonly Dictionary<string, Vector2> m_offsets = new Dictionary<string, Vector2>();

        public Color color { get; set; } = Color.white;

        public void SetTextureOffset(string name, Vector2 value) { m_offsets[name] = value; }

        public Vector2 GetTextureOffset(string name)
        {
            return m_offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero;
        }
    }

    public class Renderer : Component
    {
        internal Material m_material;

        /// <summary>This renderer's own material, made on first use as in Unity.</summary>
        public Material material
        {
            get { return m_material ?? (m_material = new Material { name = name }); }
        }
    }

    public class SkinnedMeshRenderer : Renderer { }

    public class Collider : Component { }

    public class Collider2D : Behaviour
    {
        public Bounds bounds { get { return GetBounds(); } }

        internal virtual Bounds GetBounds() { return new Bounds(transform.position, Vector3.zero); }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        /// <summary>The box in world units: its size times the scales of the object and its parents.</summary>
        internal override Bounds GetBounds()
        {
            Vector3 s = new Vector3(size.x, size.y, 0);
            for (Transform t = transform; t != null; t = t.parent) s = Vector3.Scale(s, t.localScale);
            return new Bounds(transform.position, s);
        }

        internal override void CopyFrom(Component source) { size = ((BoxCollider2D)source).size; }
    }

    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;

        public void Play() { }

        public void PlayOneShot(AudioClip oneShot, float volumeScale)
        {
            if (oneShot == null) Debug.LogWarning("PlayOneShot was called with a null AudioClip.");
        }

        internal override void CopyFrom(Component source) { }
    }
}
