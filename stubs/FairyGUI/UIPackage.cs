// Stand-in for FairyGUI: packages, the object factory and fonts.
//
// UIPackage.AddPackage("fairyGui/Box") reads the plain text view file Resources/fairyGui/Box.txt
// (through Resources.Load<TextAsset>). One declaration a line; "#" starts a comment; two spaces of
// indent put a line under the component above it.
//   package <Name> <id>                       first line; id = the 8 characters after "ui://"
//   component <name> <itemId> [button|progress]
//                                             an item; the word says what is made when no extension
//                                             class is registered (GButton, GProgressBar;
//                                             none: GComponent)
//     controller <name> <pageCount>
//     transition <name> <seconds>            Play takes that long before its callback runs
//     <kind> <childName> [<resource>] [key=value ...]
//                                             a child, in display order. Kinds: image, text,
//                                             richtext, input, graph, loader, movieclip; comp (the
//                                             component <resource>, or <Pkg>/<resource> from
//                                             another package, added beside this one when
//                                             needed); list (a GList whose default
//                                             item is <resource>). Keys: x, y, w, h, visible=false,
//                                             text (with _ for spaces), url, items=N (list items
//                                             made in the view), value and max (progress),
//                                             show=c1:0,2 (a display gear: shown only while the
//                                             component's controller c1 is on page 0 or 2).
//   image <name> <itemId>                     an image item (art is names only)
// An item's URL is "ui://" + package id + item id. CreateObject makes the class registered for the
// item's URL (UIObjectFactory), builds its children first (each child component the same way), then
// calls ConstructFromXML(null).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace FairyGUI.Utils
{
    public class XML { }
}

namespace FairyGUI
{
    public class PackageItem
    {
        public UIPackage owner { get; internal set; }
        public string id { get; internal set; }
        public string name { get; internal set; }
        internal string kind;
        internal string extension;
        internal readonly List<string[]> lines = new List<string[]>();

        public string url { get { return "ui://" + owner.id + id; } }
    }

    public class UIPackage
    {
        private static readonly Dictionary<string, UIPackage> s_byName = new Dictionary<string, UIPackage>();
        private static readonly Dictionary<string, UIPackage> s_byPath = new Dictionary<string, UIPackage>();
        private readonly Dictionary<string, PackageItem> m_items = new Dictionary<string, PackageItem>();

        public string id { get; private set; }
        public string name { get; private set; }
        private string m_path;

        public static UIPackage AddPackage(string descFilePath)
        {
            if (s_byPath.TryGetValue(descFilePath, out UIPackage loaded)) return loaded;
            TextAsset asset = Resources.Load<TextAsset>(descFilePath);
            if (asset == null) throw new Exception("FairyGUI: Cannot load ui package in '" + descFilePath + "'");
            UIPackage pkg = Parse(asset.text, descFilePath);
            pkg.m_path = descFilePath;
            s_byPath[descFilePath] = pkg;
            s_byName[pkg.name] = pkg;
            return pkg;
        }

        public static UIPackage GetByName(string name)
        {
            return s_byName.TryGetValue(name, out UIPackage pkg) ? pkg : null;
        }

        private static UIPackage Parse(string text, string path)
        {
            var pkg = new UIPackage();
            PackageItem current = null;
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (line.StartsWith(" "))
                {
                    if (current == null) throw new FormatException(path + ": '" + line + "' is not under a component");
                    current.lines.Add(w);
                }
                else if (w[0] == "package")
                {
                    pkg.name = w[1];
                    pkg.id = w[2];
                }
                else if (w[0] == "component" || w[0] == "image")
                {
                    current = new PackageItem { owner = pkg, kind = w[0], name = w[1], id = w[2], extension = w.Length > 3 ? w[3] : null };
                    pkg.m_items[current.name] = current;
                }
                else throw new FormatException(path + ": unknown line '" + line + "'");
            }
            return pkg;
        }

        public static string GetItemURL(string pkgName, string resName)
        {
            UIPackage pkg = GetByName(pkgName);
            return pkg != null && pkg.m_items.TryGetValue(resName, out PackageItem item) ? item.url : null;
        }

        internal static PackageItem GetItemByURL(string url)
        {
            if (url == null || !url.StartsWith("ui://") || url.Length < 14) return null;
            string pkgId = url.Substring(5, 8), itemId = url.Substring(13);
            UIPackage pkg = s_byName.Values.FirstOrDefault(p => p.id == pkgId);
            return pkg?.m_items.Values.FirstOrDefault(i => i.id == itemId);
        }

        public static GObject CreateObject(string pkgName, string resName)
        {
            UIPackage pkg = GetByName(pkgName);
            if (pkg == null)
            {
                Debug.LogError("FairyGUI: package not found - " + pkgName);
                return null;
            }
            if (!pkg.m_items.TryGetValue(resName, out PackageItem item))
            {
                Debug.LogError("FairyGUI: resource not found - " + resName + " in " + pkgName);
                return null;
            }
            return Build(item);
        }

        public static GObject CreateObjectFromURL(string url)
        {
            PackageItem item = GetItemByURL(url);
            if (item != null) return Build(item);
            Debug.LogError("FairyGUI: resource not found - " + url);
            return null;
        }

        private static GObject Build(PackageItem item)
        {
            Type type = UIObjectFactory.GetExtension(item.url);
            if (type == null)
            {
                if (item.kind == "image") type = typeof(GImage);
                else if (item.extension == "button") type = typeof(GButton);
                else if (item.extension == "progress") type = typeof(GProgressBar);
                else type = typeof(GComponent);
            }
            var obj = (GObject)Activator.CreateInstance(type);
            if (obj is GComponent com)
            {
                foreach (string[] w in item.lines) BuildLine(com, item, w);
                com.ConstructFromXML(null);
            }
            return obj;
        }

        private static void BuildLine(GComponent com, PackageItem item, string[] w)
        {
            if (w[0] == "controller")
            {
                com.m_controllers.Add(new Controller(w[1], int.Parse(w[2], CultureInfo.InvariantCulture)));
                return;
            }
            if (w[0] == "transition")
            {
                com.m_transitions.Add(new Transition(com, w[1], float.Parse(w[2], CultureInfo.InvariantCulture)));
                return;
            }
            string resource = w.Length > 2 && !w[2].Contains("=") ? w[2] : null;
            GObject child;
            switch (w[0])
            {
                case "image": child = new GImage(); break;
                case "text": child = new GTextField(); break;
                case "richtext": child = new GRichTextField(); break;
                case "input": child = new GTextInput(); break;
                case "graph": child = new GGraph(); break;
                case "loader": child = new GLoader(); break;
                case "movieclip": child = new GMovieClip(); break;
                case "comp": child = Build(Resolve(item, resource)); break;
                case "list": child = new GList { defaultItem = Resolve(item, resource).url }; break;
                default: throw new FormatException(item.owner.name + "/" + item.name + ": unknown kind '" + w[0] + "'");
            }
            child.name = w[1];
            foreach (string kv in w.Skip(resource == null ? 2 : 3)) Apply(child, kv);
            com.AddChild(child);
        }

        private static PackageItem Resolve(PackageItem from, string resource)
        {
            UIPackage pkg = from.owner;
            string res = resource;
            int slash = resource.IndexOf('/');
            if (slash >= 0)
            {
                // A package a view depends on is loaded from beside the package that needs it.
                string dependency = resource.Substring(0, slash);
                string dir = from.owner.m_path.Contains("/") ? from.owner.m_path.Substring(0, from.owner.m_path.LastIndexOf('/') + 1) : "";
                pkg = GetByName(dependency) ?? AddPackage(dir + dependency);
                res = resource.Substring(slash + 1);
            }
            if (!pkg.m_items.TryGetValue(res, out PackageItem found))
                throw new Exception("FairyGUI: " + from.owner.name + "/" + from.name + " names a missing item " + resource);
            return found;
        }

        private static void Apply(GObject child, string kv)
        {
            int eq = kv.IndexOf('=');
            string key = kv.Substring(0, eq), value = kv.Substring(eq + 1);
            float Num() { return float.Parse(value, CultureInfo.InvariantCulture); }
            switch (key)
            {
                case "x": child.x = Num(); break;
                case "y": child.y = Num(); break;
                case "w": child.width = Num(); break;
                case "h": child.height = Num(); break;
                case "visible": child.visible = value != "false"; break;
                case "text": child.text = value.Replace('_', ' '); break;
                case "url": ((GLoader)child).url = value; break;
                case "items": ((GList)child).numItems = int.Parse(value, CultureInfo.InvariantCulture); break;
                case "value": ((GProgressBar)child).value = Num(); break;
                case "max": ((GProgressBar)child).max = Num(); break;
                case "show":
                    child.m_gearController = value.Substring(0, value.IndexOf(':'));
                    child.m_gearPages = value.Substring(value.IndexOf(':') + 1).Split(',').Select(int.Parse).ToArray();
                    break;
                default: throw new FormatException("unknown key '" + key + "' on " + child.name);
            }
        }
    }

    public class UIObjectFactory
    {
        private static readonly Dictionary<string, Type> s_extensions = new Dictionary<string, Type>();

        public static void SetPackageItemExtension(string url, Type type) { s_extensions[url] = type; }

        internal static Type GetExtension(string url)
        {
            return s_extensions.TryGetValue(url, out Type t) ? t : null;
        }
    }

    public class BaseFont
    {
        public string name { get; internal set; }
    }

    public class FontManager
    {
        private static readonly Dictionary<string, BaseFont> s_fonts = new Dictionary<string, BaseFont>();

        /// <summary>The font registered under that name, or a system font of that name.</summary>
        public static BaseFont GetFont(string name)
        {
            return s_fonts.TryGetValue(name, out BaseFont f) ? f : new BaseFont { name = name };
        }

        public static void RegisterFont(BaseFont font, string alias = null)
        {
            s_fonts[alias ?? font.name] = font;
        }
    }
}
