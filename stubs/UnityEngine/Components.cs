// Stand-in for Unity's built-in components and assets (Camera, renderers, text, particles, animation,
// colliders, physics queries, textures, materials, meshes): only what src/ calls. Nothing is drawn.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public bool orthographic;
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f, farClipPlane = 1000f;
        public Color backgroundColor = Color.black;
        public float depth;
        public int cullingMask = -1;
        public float aspect { get { return (float)Screen.width / Screen.height; } }
        static Camera mainCamera;
        internal static void ResetMain() { mainCamera = null; }
        /// <summary>The first active camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                if (mainCamera != null && mainCamera.go.activeInHierarchy && mainCamera.tag == "MainCamera") return mainCamera;
                // Unlike Unity, which also requires the Camera component to be enabled, this
                // checks only that the object is active and tagged.
                var g = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == "MainCamera" && o.GetComponent<Camera>() != null);
                return mainCamera = g == null ? null : g.GetComponent<Camera>();
            }
        }
        float HalfHeightAt(float distance)
        {
            return orthographic ? orthographicSize : distance * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        }
        /// <summary>Screen pixels (z = distance from the camera) to a world point.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = HalfHeightAt(p.z);
            float nx = (p.x / Screen.width * 2f - 1f) * h * aspect;
            float ny = (p.y / Screen.height * 2f - 1f) * h;
            return transform.TransformPoint(new Vector3(nx, ny, p.z));
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 l = transform.InverseTransformPoint(w);
            float h = HalfHeightAt(l.z);
            if (h == 0) h = 1e-5f;
            return new Vector3((l.x / (h * aspect) + 1f) * 0.5f * Screen.width, (l.y / h + 1f) * 0.5f * Screen.height, l.z);
        }
        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 o = orthographic ? ScreenToWorldPoint(new Vector3(p.x, p.y, 0)) : transform.position;
            Vector3 far = ScreenToWorldPoint(new Vector3(p.x, p.y, 1f));
            return new Ray(o, orthographic ? transform.forward : far - o);
        }
    }

    public class Texture : Object { public int width = 1, height = 1; }
    public class Texture2D : Texture { static Texture2D white; public static Texture2D whiteTexture { get { return white ?? (white = new Texture2D()); } } }
    public class Sprite : Object { public Texture2D texture = new Texture2D(); }
    public class Mesh : Object { public Vector3[] vertices = new Vector3[0]; public void RecalculateNormals() { } public void RecalculateBounds() { } }
    public class MeshFilter : Component { public Mesh mesh = new Mesh(); public Mesh sharedMesh { get { return mesh; } set { mesh = value; } } }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public Vector2 mainTextureScale = Vector2.one;
        public Material() { }
        /// <summary>
        /// Copies only color, main texture and name, so texture offset and scale start at their
        /// defaults; Unity's copy constructor copies every material property.
        /// </summary>
        public Material(Material m) { color = m.color; mainTexture = m.mainTexture; name = m.name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material mat;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        /// <summary>
        /// Always a one-element array, and setting keeps only the first entry, unlike Unity, where
        /// a renderer holds one material per submesh.
        /// </summary>
        public Material[] materials { get { return new[] { material }; } set { if (value.Length > 0) material = value[0]; } }
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public bool isVisible { get { return enabled && go.activeInHierarchy; } }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = Color.white; MaterialPropertyBlock block; public void SetPropertyBlock(MaterialPropertyBlock b) { block = b; } }
    public class MaterialPropertyBlock { readonly System.Collections.Generic.Dictionary<string, Texture> textures = new System.Collections.Generic.Dictionary<string, Texture>(); public void AddTexture(string name, Texture t) { textures[name] = t; } }
    public class TrailRenderer : Renderer { public float time = 1f; }

    public class GUIElement : Behaviour { }
    public class GUITexture : GUIElement { public Texture texture; public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f); public Rect pixelInset; }
    public class GUIText : GUIElement { public string text = ""; public Color color = Color.white; public int fontSize; }
    public class TextMesh : Component { public string text = ""; public Color color = Color.white; public int fontSize; public float characterSize = 1f; }

    public class ParticleSystem : Component
    {
        public bool loop = true;
        public float duration = 1f;
        public float startLifetime = 1f;
        public float emissionRate = 10f;
        public float startDelay;
        public bool enableEmission = true;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying changes only through Play and Stop; in Unity a system that does not loop stops
        /// by itself once it has finished, which never happens here.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Clear() { }
        /// <summary>
        /// Emit and Clear do nothing here, while Unity spawns or removes particles.
        /// </summary>
        public void Emit(int count) { }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool Play() { isPlaying = true; return true; }
        public bool Play(string clip) { isPlaying = true; return true; }
        public void Stop() { isPlaying = false; }
        /// <summary>
        /// The clip name is ignored, so any clip reports playing while anything plays; Unity checks
        /// the named clip.
        /// </summary>
        public bool IsPlaying(string clip) { return isPlaying; }
    }

    public struct AnimatorStateInfo
    {
        public int nameHash;
        public float normalizedTime;
        public bool IsName(string name) { return Animator.StringToHash(name) == nameHash; }
    }

    /// <summary>No animation clips exist: a state begins on Play and its normalized time runs one unit a second.</summary>
    public class Animator : Behaviour
    {
        int state;
        float started;
        public float speed = 1f;
        /// <summary>
        /// This is the stub's own hash, not Unity's, so its values only match other hashes made by
        /// this method.
        /// </summary>
        public static int StringToHash(string name) { unchecked { int h = 17; foreach (char c in name) h = h * 31 + c; return h; } }
        public void Play(int stateHash) { state = stateHash; started = Time.time; }
        public void Play(string stateName) { Play(StringToHash(stateName)); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            return new AnimatorStateInfo { nameHash = state, normalizedTime = (Time.time - started) * speed };
        }
        /// <summary>
        /// Parameters are dropped here, whereas Unity stores them on the animator for its
        /// transitions.
        /// </summary>
        public void SetTrigger(string name) { }
        public void SetBool(string name, bool v) { }
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents { get { return size * 0.5f; } }
        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }
        public bool Intersects(Bounds b)
        {
            return min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
        }
        public bool Contains(Vector3 p) { return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z; }
        public bool IntersectRay(Ray r, out float distance)
        {
            float tmin = 0, tmax = float.MaxValue;
            distance = 0;
            for (int i = 0; i < 3; i++)
            {
                float o = r.origin[i], d = r.direction[i], lo = min[i], hi = max[i];
                if (Math.Abs(d) < 1e-8f) { if (o < lo || o > hi) return false; continue; }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            distance = tmin;
            return true;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        /// <summary>
        /// Colliders start as triggers here; Unity's default is false.
        /// </summary>
        public bool isTrigger = true;
        internal virtual Bounds WorldBounds() { return new Bounds(transform.position, Vector3.zero); }
        public Bounds bounds { get { return WorldBounds(); } }
    }
    /// <summary>Box in the object's local space; its world box is axis-aligned around the scaled, rotated box.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        /// <summary>
        /// A blank hit shape (Engine.HitShape): the box lies on the wormhole's ring, 5.3 units from the axis, toward the
        /// object's offset when it is placed off the axis, else below its pivot as the element is turned about the axis.
        /// </summary>
        internal bool onRing;
        internal override Bounds WorldBounds()
        {
            if (onRing)
            {
                Vector3 p = transform.position;
                Vector3 toward = Math.Abs(p.x) + Math.Abs(p.y) > 0.001f ? new Vector3(p.x, p.y, 0f) : transform.rotation * Vector3.down;
                toward.z = 0f;
                return new Bounds(toward.normalized * 5.3f + new Vector3(0f, 0f, p.z), size);
            }
            Vector3 c = transform.TransformPoint(center);
            Vector3 e = Vector3.zero;
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = new Vector3((i & 1) == 0 ? -0.5f : 0.5f, (i & 2) == 0 ? -0.5f : 0.5f, (i & 4) == 0 ? -0.5f : 0.5f);
                Vector3 w = transform.TransformPoint(center + Vector3.Scale(corner, size)) - c;
                e = new Vector3(Math.Max(e.x, Math.Abs(w.x)), Math.Max(e.y, Math.Abs(w.y)), Math.Max(e.z, Math.Abs(w.z)));
            }
            return new Bounds(c, e * 2f);
        }
    }
    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        internal override Bounds WorldBounds()
        {
            float r = radius * Math.Max(Math.Abs(transform.lossyScale.x), Math.Max(Math.Abs(transform.lossyScale.y), Math.Abs(transform.lossyScale.z)));
            return new Bounds(transform.TransformPoint(center), Vector3.one * 2f * r);
        }
    }

    public class Collider2D : Behaviour
    {
        internal virtual bool OverlapPoint(Vector2 p) { return false; }
    }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public Vector2 offset = Vector2.zero;
        internal override bool OverlapPoint(Vector2 p)
        {
            Vector3 l = transform.InverseTransformPoint(new Vector3(p.x, p.y, transform.position.z)) - (Vector3)offset;
            return Math.Abs(l.x) <= size.x * 0.5f && Math.Abs(l.y) <= size.y * 0.5f;
        }
    }
    public class Rigidbody2D : Component { public bool isKinematic; public Vector2 velocity; }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }
    public struct RaycastHit { public Collider collider; public float distance; public Vector3 point; }

    public static class Physics
    {
        public static bool Raycast(Ray ray, float distance, int layerMask)
        {
            RaycastHit hit;
            return Raycast(ray, out hit, distance, layerMask);
        }
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
        {
            hit = new RaycastHit { distance = float.MaxValue };
            foreach (var g in Engine.Objects)
            {
                if (!g.activeInHierarchy || (layerMask & (1 << g.layer)) == 0) continue;
                foreach (var c in g.GetComponents<Collider>())
                {
                    float d;
                    // Each collider is tested as its world-aligned box, so a sphere is hit as a
                    // cube and a ray starting inside a box hits it at distance 0; Unity tests the
                    // real shape and misses colliders the ray starts inside.
                    if (c.enabled && c.bounds.IntersectRay(ray, out d) && d <= distance && d < hit.distance)
                        hit = new RaycastHit { collider = c, distance = d, point = ray.origin + ray.direction * d };
                }
            }
            return hit.collider != null;
        }
    }

    public static class Physics2D
    {
        /// <summary>The top-most (smallest z) enabled 2D collider under the point, on the layers in the mask.</summary>
        public static Collider2D OverlapPoint(Vector2 point) { return OverlapPoint(point, -1); }
        public static Collider2D OverlapPoint(Vector2 point, int layerMask)
        {
            return Engine.Objects.Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
                .SelectMany(g => g.GetComponents<Collider2D>())
                .Where(c => c.enabled && c.OverlapPoint(point))
                .OrderBy(c => c.transform.position.z).FirstOrDefault();
        }
    }
}
