// Stand-in for the Unity player loop: keeps the scene's objects, sends the Unity messages that src/
// declares, clones prefabs and holds the one rule that answers Resources.Load without asset files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly Dictionary<string, Collider[]> touching = new Dictionary<string, Collider[]>();
        static HashSet<Collider> lastColliders = new HashSet<Collider>();
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        const BindingFlags Inst = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Exceptions thrown by scripts; logged and kept, as Unity logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        public static int FrameCount;

        /// <summary>Active and inactive objects of the scene, prefabs left out.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }

        public static void Reset()
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear(); pendingDestroy.Clear(); touching.Clear(); lastColliders.Clear(); loaded.Clear(); Errors.Clear();
            FrameCount = 0; Time.Reset(); Input.EndFrame(); Camera.ResetMain(); Social.Reset();
        }

        internal static void Register(GameObject g, bool inScene) { if (inScene) objects.Add(g); }
        static bool InScene(GameObject g) { return objects.Contains(g); }

        // ---- messages ----
        internal static void Call(Component c, string method, params object[] args)
        {
            var m = FindMethod(c.GetType(), method, args.Length);
            if (m == null) return;
            // A message declared as IEnumerator, such as a coroutine Start, only builds its
            // iterator here and the iterator is dropped, so the body never runs; Unity runs such a
            // message as a coroutine.
            try { m.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Log(e.InnerException, c, method); }
        }
        static void Log(Exception e, Component c, string method)
        {
            Errors.Add(e);
            Console.WriteLine("[Exception] " + c.GetType().Name + "." + method + " on " + c.name + ": " + e.GetType().Name + ": " + e.Message);
            string at = e.StackTrace == null ? "" : e.StackTrace.Split('\n').FirstOrDefault() ?? "";
            Console.WriteLine("  " + at.Trim());
        }
        static MethodInfo FindMethod(Type t, string method, int argc)
        {
            for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(Inst | BindingFlags.DeclaredOnly))
                    if (m.Name == method && (m.GetParameters().Length == argc || m.GetParameters().Length == 0)) return m;
            return null;
        }
        internal static void Send(GameObject g, string method, object arg)
        {
            foreach (var c in g.components.OfType<MonoBehaviour>().ToList())
                if (c.enabled && !c.destroyed) { if (arg == null) Call(c, method); else Call(c, method, arg); }
        }

        internal static void Wake(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb == null || !InScene(c.go) || !c.go.activeInHierarchy) return;
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb.enabled && !mb.destroyed) Call(mb, "OnEnable");
        }
        internal static void ActiveChanged(GameObject g, bool wasActive)
        {
            if (!InScene(g) || wasActive == g.activeInHierarchy) return;
            Walk(g, g.activeInHierarchy);
        }
        static void Walk(GameObject g, bool nowActive)
        {
            if (!g.activeSelf) return;
            foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (nowActive) Wake(mb);
                else if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
            }
            foreach (Transform t in g.transform) Walk(t.gameObject, nowActive);
        }
        internal static void EnabledChanged(Behaviour b)
        {
            var mb = b as MonoBehaviour;
            if (mb == null || !InScene(b.go) || !b.go.activeInHierarchy) return;
            if (mb.enabled) Wake(mb); else if (mb.awoken) Call(mb, "OnDisable");
        }

        /// <summary>One frame of the player loop: Start, Update, triggers, LateUpdate, OnGUI, destroys.</summary>
        public static void Frame()
        {
            Time.Advance();
            FrameCount++;
            ForEachLive(mb => { if (!mb.started) { mb.started = true; Call(mb, "Start"); } });
            ForEachLive(mb => { if (mb.started) Call(mb, "Update"); });
            // Triggers are checked once per frame after Update and no FixedUpdate is ever sent;
            // Unity runs physics and its trigger messages in the fixed-step loop before Update.
            Triggers();
            ForEachLive(mb => { if (mb.started) Call(mb, "LateUpdate"); });
            // OnGUI is called once per frame here; Unity calls it once per GUI event, so at least
            // twice a frame for layout and repaint.
            ForEachLive(mb => { if (mb.started) Call(mb, "OnGUI"); });
            FlushDestroys();
            Input.EndFrame();
        }
        static void ForEachLive(Action<MonoBehaviour> a)
        {
            foreach (var g in objects.ToList())
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                        if (mb.awoken && mb.enabled && !mb.destroyed && g.activeInHierarchy) a(mb);
        }

        /// <summary>Ends the run: OnApplicationQuit to every script, then PlayerPrefs are written.</summary>
        public static void Quit()
        {
            ForEachLive(mb => Call(mb, "OnApplicationQuit"));
            PlayerPrefs.Save();
        }

        // Trigger colliders as boxes in world space; OnTriggerEnter to both sides when they start to overlap, and
        // OnTriggerExit when they stop (or one is switched off). A collider that appears already overlapping another
        // (a shot released inside the enemy that fires it) touches it from the start with no OnTriggerEnter, as the
        // layers that keep an element's own shots off it would.
        static void Triggers()
        {
            var cols = objects.Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
            var before = lastColliders;
            lastColliders = new HashSet<Collider>(cols);
            var bounds = cols.Select(c => c.WorldBounds()).ToList();
            var now = new Dictionary<string, Collider[]>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    var a = cols[i]; var b = cols[j];
                    // Neither isTrigger nor a Rigidbody is checked, so any two enabled colliders
                    // on different objects trigger each other; Unity needs a trigger on one side
                    // and a Rigidbody on one side, and otherwise sends collision messages or none.
                    if (a.go == b.go || !bounds[i].Intersects(bounds[j])) continue;
                    string key = Id(a) + ":" + Id(b);
                    now[key] = new[] { a, b };
                    if (touching.ContainsKey(key) || !before.Contains(a) || !before.Contains(b)) continue;
                    Send(a.go, "OnTriggerEnter", b);
                    if (!b.destroyed && b.go.activeInHierarchy) Send(b.go, "OnTriggerEnter", a);
                }
            foreach (var pair in touching.Where(p => !now.ContainsKey(p.Key)).ToList())
                for (int i = 0; i < 2; i++)
                {
                    var self = pair.Value[i];
                    if (!self.destroyed && self.go.activeInHierarchy) Send(self.go, "OnTriggerExit", pair.Value[1 - i]);
                }
            touching.Clear();
            foreach (var pair in now) touching[pair.Key] = pair.Value;
        }
        static int Id(object o) { int v; if (!ids.TryGetValue(o, out v)) ids[o] = v = ids.Count; return v; }

        // ---- destroy ----
        internal static void Destroy(Object o) { if (!ReferenceEquals(o, null) && !o.destroyed) pendingDestroy.Add(o); }
        internal static void FlushDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                var o = pendingDestroy[0]; pendingDestroy.RemoveAt(0);
                if (o.destroyed) continue;
                var g = o as GameObject;
                if (g != null)
                {
                    if (g.activeInHierarchy) Walk(g, false);
                    if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                    // No OnDestroy is sent to the scripts of a destroyed object here, nor to a
                    // single destroyed component below, while Unity calls OnDestroy on scripts
                    // that have been awoken.
                    Kill(g);
                }
                else if (o is Component)
                {
                    var c = (Component)o;
                    if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && c.go.activeInHierarchy) Call(c, "OnDisable");
                    c.go.components.Remove(c);
                    c.destroyed = true;
                }
                else o.destroyed = true;
            }
        }
        static void Kill(GameObject g)
        {
            g.destroyed = true;
            objects.Remove(g);
            foreach (var c in g.components) c.destroyed = true;
            foreach (var t in g.transform.children) Kill(t.go);
        }

        // ---- lookups ----
        internal static GameObject Find(string name)
        {
            if (name.StartsWith("/")) name = name.Substring(1);
            string[] parts = name.Split('/');
            foreach (var g in objects)
                if (!g.destroyed && g.activeInHierarchy && g.name == parts[parts.Length - 1] && PathMatches(g.transform, parts)) return g;
            return null;
        }
        static bool PathMatches(Transform t, string[] parts)
        {
            for (int i = parts.Length - 1; i >= 0; i--, t = t.parent)
                if (t == null || t.name != parts[i]) return false;
            return true;
        }
        internal static GameObject FindWithTag(string tag)
        {
            return objects.FirstOrDefault(g => !g.destroyed && g.activeInHierarchy && g.tag == tag);
        }
        internal static T FindObjectOfType<T>() where T : Object
        {
            foreach (var g in objects)
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (var c in g.components) if (c is T && !c.destroyed) return (T)(object)c;
            return null;
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var comp = original as Component;
            var src = original as GameObject ?? (comp != null ? comp.go : null);
            if (src == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType());
                CopyFields(original, copy, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var root = CloneTree(src, null, map);
            root.name = src.name + "(Clone)";
            foreach (var pair in map.ToList())
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
            if (position.HasValue) root.transform.position = position.Value;
            if (rotation.HasValue) root.transform.rotation = rotation.Value;
            if (root.activeInHierarchy) Walk(root, true);
            return comp != null ? (Object)map[comp] : root;
        }
        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name, true);
            g.tag = src.tag; g.layer = src.layer; g.activeSelfFlag = src.activeSelfFlag;
            map[src] = g; map[src.transform] = g.transform;
            if (parent != null) { g.transform.parentT = parent; parent.children.Add(g.transform); }
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType());
                n.go = g;
                g.components.Add(n);
                map[c] = n;
            }
            foreach (var t in src.transform.children.ToList()) if (!t.destroyed) CloneTree(t.go, g.transform, map);
            return g;
        }
        // Unity copies serialized fields (public or [SerializeField]); references into the cloned tree are remapped.
        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (var t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(Inst | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || t == typeof(Component) || t == typeof(MonoBehaviour)) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null && f.DeclaringType.Assembly != typeof(Engine).Assembly) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
        }
        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            object m;
            if (map != null && map.TryGetValue(v, out m)) return m;
            if (v is Object) return v;
            var arr = v as Array;
            if (arr != null)
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), map), i);
                return copy;
            }
            var list = v as IList;
            if (list != null && v.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in list) copy.Add(CopyValue(e, map));
                return copy;
            }
            var type = v.GetType();
            // A serializable class or struct is copied field by field (a struct's references into the tree remapped too).
            if ((type.IsClass || type.IsValueType && !type.IsPrimitive && !type.IsEnum) && type != typeof(string) && type.IsSerializable && !(v is Delegate))
            {
                var copy = Activator.CreateInstance(type);
                CopyFields(v, copy, map);
                return copy;
            }
            // Anything else, such as a Dictionary or an object of a class not marked serializable,
            // is shared by reference with the clone; Unity does not serialize such fields, so its
            // clone keeps the value its own field initializers give.
            return v;
        }

        // ---- Resources.Load: the one rule that stands in for asset files ----
        // A prefab path gives a blank prefab named after its last segment that carries the game's component
        // "cl" + that name when src/ has one (else "cl" + the name before its last "_", as Mine_A gives clMine), and a MeshRenderer as its blank art; inspector fields that a prefab would fill (Transform, Component,
        // GameObject and arrays of five of them, other engine objects) get blank children or blank placeholders.
        // Any other asset type (Texture2D, Material, AudioClip, ...) gives a blank placeholder of that type.
        internal static Object Load(string path, Type type)
        {
            string key = path + "|" + (type == null ? "" : type.Name);
            Object o;
            if (loaded.TryGetValue(key, out o) && !o.destroyed) return o;
            string last = path.Substring(path.LastIndexOf('/') + 1);
            if (type == null || type == typeof(Object)) type = AssetFolderType(path);
            if (type == null || type == typeof(Object) || type == typeof(GameObject))
            {
                var g = new GameObject(last, false);
                g.AddComponent<MeshRenderer>();
                var script = GameType("cl" + last) ?? (last.Contains("_") ? GameType("cl" + last.Substring(0, last.LastIndexOf('_'))) : null);
                if (script != null) { var c = g.AddComponent(script); Fill(c, g.transform); HitShape((MonoBehaviour)c, path); }
                if (path.StartsWith("Particles/")) ParticleArt(g);
                o = g;
            }
            else if (typeof(Component).IsAssignableFrom(type)) o = ((GameObject)Load(path, typeof(GameObject))).GetComponent(type);
            else o = Placeholder(type, last);
            loaded[key] = o;
            return o;
        }
        // A game element's prefab (Players/, Barriers/, ...) gets a blank hit shape, as its art would carry: a trigger
        // box tagged with the element's name (see BoxCollider.onRing), on the script's BoxCollider field when it has
        // one, else on each child holding the element's "Hit" relay (clPlayerHit, clBarrierHit, ...; a relay's pID is its
        // place among them, as a boss's legs are numbered) or a new one (under the script's pColliders when it has them) when
        // src/ has the relay, else on the prefab.
        static readonly string[] elementFolders = { "Players", "Barriers", "Enemies", "Bosses", "Mines", "Zones", "Projectiles" };
        static readonly string[] elementTags = { "Player", "Barrier", "Enemy", "Boss", "Mine", "Zone", "Projectile" };
        static void HitShape(MonoBehaviour script, string path)
        {
            int kind = Array.IndexOf(elementFolders, path.Split('/')[0]);
            if (kind < 0) return;
            var shapes = script.GetComponentsInChildren<BoxCollider>(true).ToList();
            Type relay = null;
            for (var t = script.GetType(); relay == null && t != typeof(MonoBehaviour); t = t.BaseType) relay = GameType(t.Name + "Hit");
            var relays = script.GetComponentsInChildren<Component>(true).Where(c => relay != null && relay.IsInstanceOfType(c)).ToArray();
            if (shapes.Count == 0 && relay != null && relays.Length == 0)
            {
                var hit = new GameObject("Hit", false);
                var colliders = script.GetType().GetField("pColliders");
                hit.transform.SetParent(colliders != null && colliders.GetValue(script) is Transform ? (Transform)colliders.GetValue(script) : script.transform, false);
                relays = new[] { hit.AddComponent(relay) };
            }
            // As many relays take part as the script counts in its own tallies (a boss's legs match its pHit).
            int parts = script.GetType().GetFields(Inst).Where(f => f.FieldType.IsArray && f.FieldType.GetElementType().IsPrimitive && !f.IsInitOnly && f.GetValue(script) != null)
                .Select(f => ((Array)f.GetValue(script)).Length).DefaultIfEmpty(relays.Length).Max();
            for (int i = 0; i < relays.Length && i < parts; i++)
            {
                var r = relays[i];
                var parent = relay.GetField("pParent");
                var id = relay.GetField("pID");
                if (id != null && id.FieldType == typeof(int)) id.SetValue(r, i);
                if (parent != null && parent.FieldType.IsInstanceOfType(script)) parent.SetValue(r, script);
                if (shapes.Count == 0 || r.GetComponent<BoxCollider>() == null) shapes.Add(r.GetComponent<BoxCollider>() ?? r.gameObject.AddComponent<BoxCollider>());
            }
            if (shapes.Count == 0) shapes.Add(script.gameObject.AddComponent<BoxCollider>());
            foreach (var box in shapes) { box.onRing = true; box.size = new Vector3(2f, 2f, 4f); }
            foreach (var t in script.GetComponentsInChildren<Transform>(true)) t.gameObject.tag = elementTags[kind];
        }

        // A Particles/ prefab carries what its art would: a ParticleSystem, and clAutoDestructParticleSystem with one
        // clParticleData entry over that system, autoDestruct on, which ends the effect once the system is done.
        static void ParticleArt(GameObject g)
        {
            var system = g.AddComponent<ParticleSystem>();
            var script = GameType("clAutoDestructParticleSystem");
            if (script == null) return;
            var particles = script.GetField("particles");
            var entry = Activator.CreateInstance(particles.FieldType.GetElementType());
            entry.GetType().GetField("particleSystem").SetValue(entry, system);
            entry.GetType().GetField("autoDestruct").SetValue(entry, true);
            var entries = Array.CreateInstance(entry.GetType(), 1);
            entries.SetValue(entry, 0);
            particles.SetValue(g.AddComponent(script), entries);
        }

        // An untyped load from an asset folder is that folder's asset type; any other path is a prefab.
        static Type AssetFolderType(string path)
        {
            string top = path.Contains("/") ? path.Substring(0, path.IndexOf('/')) : "";
            switch (top)
            {
                case "Materials": return typeof(Material);
                case "SplashScreen": case "Textures": return typeof(Texture2D);
                case "Sounds": case "Music": return typeof(AudioClip);
                default: return typeof(GameObject);
            }
        }
        static Type GameType(string name)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = a.GetType(name, false);
                if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
            }
            return null;
        }
        static Object Placeholder(Type type, string name)
        {
            if (type.IsAbstract) return null;
            var o = (Object)Activator.CreateInstance(type);
            o.name = name;
            return o;
        }
        static void Fill(object target, Transform owner)
        {
            for (var t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(Inst | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral || !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (f.GetValue(target) != null && !(f.FieldType.IsArray && ((Array)f.GetValue(target)).Length == 0)) continue;
                    object v = Blank(f.FieldType, f.Name, owner);
                    if (v != null) f.SetValue(target, v);
                }
        }
        static object Blank(Type type, string name, Transform owner)
        {
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var child = new GameObject(name, false);
                child.transform.SetParent(owner, false);
                if (type == typeof(GameObject)) return child;
                if (type == typeof(Transform)) return child.transform;
                var ct = type == typeof(Collider) ? typeof(BoxCollider) : type == typeof(Renderer) ? typeof(MeshRenderer) : type;
                if (ct.IsAbstract) return null;
                var c = child.AddComponent(ct);
                if (c is MonoBehaviour && ct.Assembly != typeof(Engine).Assembly) Fill(c, child.transform);
                return c;
            }
            if (typeof(Object).IsAssignableFrom(type)) return Placeholder(type, name);
            if (type.IsArray)
            {
                var e = type.GetElementType();
                if (!(e == typeof(GameObject) || typeof(Object).IsAssignableFrom(e) || IsSerializableClass(e))) return null;
                // Five elements: the most that a caller indexes by a fixed number (the HUD's five weapon lights).
                var arr = Array.CreateInstance(e, 5);
                for (int i = 0; i < arr.Length; i++) arr.SetValue(Blank(e, name + i, owner), i);
                return arr;
            }
            if (IsSerializableClass(type))
            {
                var v = Activator.CreateInstance(type);
                Fill(v, owner);
                return v;
            }
            return null;
        }
        static bool IsSerializableClass(Type t)
        {
            return t.IsClass && t.IsSerializable && t != typeof(string) && t.GetConstructor(Type.EmptyTypes) != null
                && !typeof(Delegate).IsAssignableFrom(t) && !typeof(IEnumerable).IsAssignableFrom(t);
        }
    }
}
