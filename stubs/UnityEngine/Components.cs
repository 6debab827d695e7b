// Stand-in for the Unity engine: the built-in components the scripts read (camera, renderers,
// colliders, audio). Nothing is drawn or heard; each keeps the values the scripts set and read.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        /// <summary>A plain perspective projection onto the screen, in pixels from the bottom left.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float tan = Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2) / Mathf.Cos(fieldOfView * Mathf.Deg2Rad / 2);
            float aspect = (float)Screen.width / Screen.height;
            float x = (p.x / (p.z * tan * aspect) + 1) * Screen.width / 2;
            float y = (p.y / (p.z * tan) + 1) * Screen.height / 2;
            return new Vector3(x, y, p.z);
        }

        internal override void CopyFrom(Component source) { fieldOfView = ((Camera)source).fieldOfView; }
    }

    public class Material : Object
    {
        internal readonly System.Collections.Generic.Dictionary<string, Vector2> m_offsets = new System.Collections.Generic.Dictionary<string, Vector2>();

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

        public bool enabled { get; set; } = true;

        /// <summary>This renderer's own material, made on first use as in Unity.</summary>
        public Material material
        {
            get { return m_material ?? (m_material = new Material { name = name }); }
            set { m_material = value; }
        }

        internal override void CopyFrom(Component source) { enabled = ((Renderer)source).enabled; }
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

    public sealed class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>The clips started on this source, newest last (for the player and tests).</summary>
        public readonly System.Collections.Generic.List<AudioClip> played = new System.Collections.Generic.List<AudioClip>();

        public void Play()
        {
            isPlaying = clip != null;
            if (clip != null) played.Add(clip);
        }

        public void Stop() { isPlaying = false; }

        public void PlayOneShot(AudioClip oneShot, float volumeScale)
        {
            if (oneShot == null) { Debug.LogWarning("PlayOneShot was called with a null AudioClip."); return; }
            played.Add(oneShot);
        }

        internal override void CopyFrom(Component source) { }
    }
}
