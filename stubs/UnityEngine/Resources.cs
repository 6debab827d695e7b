// Stand-in for the Unity engine: Resources.Load over the Resources/ folder beside the program.
// A path names a file without its extension. A ".prefab" file is a prefab placeholder and loads as
// a GameObject asset; any other file loads as a TextAsset (or as an AudioClip when one is asked for).
//
// Prefab placeholder format: a small text file, one GameObject a line, the first line the root.
// Two more spaces of indent than the line above make an object its child.
//   <name> [inactive] [pos=x,y,z] [rot=x,y,z] [: Component Component(args) ...]
// Components are named by class: the engine's own (Animation, Camera, BoxCollider2D,
// SkinnedMeshRenderer, Renderer, AudioSource, ...) or the game's scripts.
//   Animation(Idle=2, Walk=1.5 loop)   named clips with their lengths in seconds; "loop" wraps
//   ToolsRoleAction(roleId=701001)     other components: public fields set by name (numbers,
//                                      true/false, text, or @path for an object of this prefab
//                                      by its path from the root, @ alone for the root)
// Lines starting with # are comments. Missing art stays blank: only what the scripts look up is here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; private set; }

        public TextAsset(string text) { this.text = text; }
    }

    public sealed class Resources
    {
        /// <summary>The Resources folder, beside the program.</summary>
        private static readonly string s_folder = Path.Combine(AppContext.BaseDirectory, "Resources");

        private static readonly Dictionary<string, GameObject> s_prefabs = new Dictionary<string, GameObject>();

        static Resources()
        {
            // A fresh world loads fresh assets, so events a script added to a clip do not carry over.
            EngineLoop.onReset += s_prefabs.Clear;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        private static Object Load(string path, Type type)
        {
            string file = FindFile(path);
            if (file == null) return null;
            bool prefab = file.EndsWith(".prefab", StringComparison.Ordinal);
            if (type == typeof(GameObject) || (type == typeof(Object) && prefab))
                return prefab ? LoadPrefab(file) : null;
            if (type == typeof(AudioClip)) return new AudioClip { name = Path.GetFileNameWithoutExtension(file) };
            return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileNameWithoutExtension(file) };
        }

        private static string FindFile(string path)
        {
            string full = Path.Combine(s_folder, path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string name = Path.GetFileName(full);
            return Directory.GetFiles(dir).Where(f => Path.GetFileNameWithoutExtension(f) == name).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
        }

        private static GameObject LoadPrefab(string file)
        {
            if (s_prefabs.TryGetValue(file, out GameObject cached)) return cached;
            var stack = new List<GameObject>();
            var links = new List<Action<GameObject>>();
            GameObject root = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                if (raw.Trim().Length == 0 || raw.TrimStart().StartsWith("#")) continue;
                int depth = (raw.Length - raw.TrimStart().Length) / 2;
                GameObject go = ParseLine(raw.Trim(), file, links);
                if (root == null) root = go;
                else go.transform.SetParent(stack[depth - 1].transform, false);
                stack.RemoveRange(depth, stack.Count - depth);
                stack.Add(go);
            }
            foreach (Action<GameObject> link in links) link(root);
            s_prefabs[file] = root;
            return root;
        }

        private static GameObject ParseLine(string line, string file, List<Action<GameObject>> links)
        {
            int colon = line.IndexOf(':');
            string head = colon < 0 ? line : line.Substring(0, colon);
            string[] words = head.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var go = new GameObject(words[0], true);
            foreach (string w in words.Skip(1))
            {
                if (w == "inactive") go.SetActive(false);
                else if (w.StartsWith("pos=")) go.transform.localPosition = ParseVector(w.Substring(4));
                else if (w.StartsWith("rot=")) go.transform.localRotation = Quaternion.Euler(ParseVector(w.Substring(4)));
                else throw new FormatException(file + ": unknown word '" + w + "' in '" + line + "'");
            }
            if (colon >= 0) AddComponents(go, line.Substring(colon + 1), file, links);
            return go;
        }

        private static void AddComponents(GameObject go, string text, string file, List<Action<GameObject>> links)
        {
            int i = 0;
            while (i < text.Length)
            {
                if (char.IsWhiteSpace(text[i])) { i++; continue; }
                int start = i;
                while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] != '(') i++;
                string typeName = text.Substring(start, i - start);
                string args = null;
                if (i < text.Length && text[i] == '(')
                {
                    int close = text.IndexOf(')', i);
                    args = text.Substring(i + 1, close - i - 1);
                    i = close + 1;
                }
                Type type = FindType(typeName) ?? throw new FormatException(file + ": no component type '" + typeName + "'");
                Component c = go.CreateComponent(type);
                if (args != null) SetArgs(c, args, links);
            }
        }

        private static void SetArgs(Component c, string args, List<Action<GameObject>> links)
        {
            foreach (string part in args.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = part.Split('=');
                string key = kv[0].Trim();
                string value = kv[1].Trim();
                if (c is Animation anim)
                {
                    string[] v = value.Split(' ');
                    anim.AddClip(new AnimationClip { name = key, length = ParseFloat(v[0]), isLooping = v.Contains("loop") });
                    continue;
                }
                FieldInfo field = c.GetType().GetField(key, BindingFlags.Public | BindingFlags.Instance)
                    ?? throw new FormatException("no field '" + key + "' on " + c.GetType().Name);
                if (value.StartsWith("@"))
                {
                    string path = value.Substring(1);
                    links.Add(root => field.SetValue(c, path.Length == 0 ? root : root.transform.Find(path).gameObject));
                    continue;
                }
                field.SetValue(c, field.FieldType == typeof(string) ? value : Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
            }
        }

        private static Type FindType(string name)
        {
            Type own = typeof(Component).Assembly.GetType("UnityEngine." + name);
            if (own != null) return own;
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type t = a.GetType(name, false);
                    if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
                }
                // The game's scripts may not be loaded yet: load the assemblies beside the program.
                foreach (string dll in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
                    try { Assembly.Load(AssemblyName.GetAssemblyName(dll)); } catch (Exception e) when (e is IOException || e is BadImageFormatException) { }
            }
            return null;
        }

        private static float ParseFloat(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        private static Vector3 ParseVector(string s)
        {
            float[] v = s.Split(',').Select(ParseFloat).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
    }
}
