// Stand-in for FairyGUI (FairyGUI, FairyGUI.Utils): packages read from view files, and the objects made from them.
//
// View file: Resources/fairyGui/<Name>.xml, read by UIPackage.AddPackage("fairyGui/<Name>"); one package a file.
//   <package id="8v2b35p2" name="CG">       item URL: "ui://" + package id + item id ("ui://<Name>/<item name>" works too)
//     <component id="nl9un" name="CG_main_01" extention="Button">    extention: Button, Label, ProgressBar, or none
//       <controller name="c1" pages="a,b,c" selected="0"/>   page names in order; an index past them throws when set
//       <transition name="t0"/>                              Play ends on the next frame
//       Children, added in order; each may have name, visible="false", xy="x,y", size="w,h", text, icon, and
//       display="c1:1,2" (FairyGUI's display gear): shown only while the component's controller c1 is on page 1 or 2.
//       <image/> <graph/> <movieclip/> <group/> <text/> <richtext/> <input/> <loader/> <list/>
//       <component/> <button/> <label/> <progressbar/>                  (plain objects of that kind)
//       <component src="10bwbr" pkg="Other"/>   made from an item (id or name) of this package, or of package
//           "Other" (fairyGui/Other.xml, added when needed): its registered extension class, else its extention.
//       <list default="ui://8v2b35p210bwbr"> <item/> <item src="..." text="..."/> </list>
//           default: the item URL numItems/AddItemFromPool make; each <item> is one already in the list.
//       text: a text's string, or a button's/label's title; icon: a loader's url, or a button's/label's icon.
//       A button/label shows title/icon in its children "title"/"icon"; selected shows on controller "button"
//       (pages "up,down").
//     </component>
//     <image id="a7gpbq" name="logo2"/>   art (also <movieclip id name/>): a blank placeholder, listed so URLs resolve
//   </package>
// An unknown package or item: CreateObject logs an error and returns null.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI.Utils
{
    // An element of a view file; a component's own element is handed to ConstructFromXML.
    public class XML
    {
        internal XML(XElement element) { this.element = element; }

        internal XElement element { get; }
        public string name { get { return element.Name.LocalName; } }
        public string GetAttribute(string attrName) { return element.Attribute(attrName)?.Value; }
    }
}

namespace FairyGUI
{
    public class PackageItem
    {
        internal XElement xml;
        public UIPackage owner { get; internal set; }
        public string id { get; internal set; }
        public string name { get; internal set; }
        public string type { get { return xml.Name.LocalName; } }
        public string url { get { return "ui://" + owner.id + id; } }
    }

    public class UIPackage
    {
        static readonly List<UIPackage> packages = new List<UIPackage>();
        readonly List<PackageItem> items = new List<PackageItem>();

        public string id { get; private set; }
        public string name { get; private set; }
        public string assetPath { get; private set; }

        internal static void Reset() { packages.Clear(); }

        public static UIPackage AddPackage(string descFilePath)
        {
            FairyEngine.Hook();
            UIPackage pkg = packages.Find(p => p.assetPath == descFilePath);
            if (pkg != null) return pkg;
            TextAsset asset = Resources.Load<TextAsset>(descFilePath);
            if (asset == null) throw new Exception("FairyGUI: Cannot load ui package in '" + descFilePath + "'");
            XElement root = XElement.Parse(asset.text);
            pkg = new UIPackage { id = Attr(root, "id"), name = Attr(root, "name"), assetPath = descFilePath };
            foreach (XElement e in root.Elements())
                pkg.items.Add(new PackageItem { owner = pkg, xml = e, id = Attr(e, "id"), name = Attr(e, "name") });
            packages.Add(pkg);
            return pkg;
        }

        public static UIPackage GetByName(string name) { return packages.Find(p => p.name == name); }
        public static UIPackage GetById(string id) { return packages.Find(p => p.id == id); }

        public PackageItem GetItem(string itemId) { return items.Find(i => i.id == itemId); }
        public PackageItem GetItemByName(string resName) { return items.Find(i => i.name == resName); }

        public static string GetItemURL(string pkgName, string resName)
        {
            return GetByName(pkgName)?.GetItemByName(resName)?.url;
        }

        // "ui://<package id><item id>" or "ui://<package name>/<item name>", among the packages added.
        public static PackageItem GetItemByURL(string url)
        {
            if (url == null || !url.StartsWith("ui://")) return null;
            string rest = url.Substring(5);
            int slash = rest.IndexOf('/');
            if (slash >= 0) return GetByName(rest.Substring(0, slash))?.GetItemByName(rest.Substring(slash + 1));
            foreach (UIPackage p in packages)
                if (!string.IsNullOrEmpty(p.id) && rest.StartsWith(p.id) && p.GetItem(rest.Substring(p.id.Length)) is PackageItem item) return item;
            return null;
        }

        public static GObject CreateObject(string pkgName, string resName)
        {
            UIPackage pkg = GetByName(pkgName);
            if (pkg != null) return pkg.CreateObject(resName);
            Debug.LogError("FairyGUI: package not found - " + pkgName);
            return null;
        }

        public GObject CreateObject(string resName)
        {
            PackageItem item = GetItemByName(resName);
            if (item != null) return Create(item);
            Debug.LogError("FairyGUI: resource not found - " + resName + " in " + name);
            return null;
        }

        public static GObject CreateObjectFromURL(string url)
        {
            PackageItem item = GetItemByURL(url);
            if (item != null) return Create(item);
            Debug.LogError("FairyGUI: resource not found - " + url);
            return null;
        }

        static string Attr(XElement e, string name) { return e.Attribute(name)?.Value; }

        static GObject NewOfKind(string kind)
        {
            switch (kind)
            {
                case "image": return new GImage();
                case "graph": return new GGraph();
                case "movieclip": return new GMovieClip();
                case "group": return new GGroup();
                case "text": return new GTextField();
                case "richtext": return new GRichTextField();
                case "input": return new GTextInput();
                case "loader": return new GLoader();
                case "list": return new GList();
                case "component": return new GComponent();
                case "button": case "Button": return new GButton();
                case "label": case "Label": return new GLabel();
                case "progressbar": case "ProgressBar": return new GProgressBar();
                default: return null;
            }
        }

        internal static GObject Create(PackageItem item)
        {
            if (item.type != "component")
            {
                GObject art = item.type == "movieclip" ? new GMovieClip() : (GObject)new GImage();
                art.packageItem = item;
                art.name = item.name;
                return art;
            }
            Type type = UIObjectFactory.GetExtension(item.url);
            var com = (GComponent)(type != null ? Activator.CreateInstance(type) : NewOfKind(Attr(item.xml, "extention") ?? "component") ?? new GComponent());
            com.packageItem = item;
            com.name = item.name;
            foreach (XElement e in item.xml.Elements())
            {
                string kind = e.Name.LocalName;
                if (kind == "controller")
                {
                    var pages = new List<string>((Attr(e, "pages") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries));
                    var c = new Controller(com, Attr(e, "name"), pages);
                    if (Attr(e, "selected") is string s) c.selectedIndex = int.Parse(s);
                    com.Controllers.Add(c);
                }
                else if (kind == "transition") com.Transitions.Add(new Transition(Attr(e, "name")));
                else if (CreateChild(item.owner, e) is GObject child)
                {
                    com.AddChild(child);
                    if (Attr(e, "display") is string display) SetDisplay(com, child, display);
                }
            }
            com.ConstructFromXML(new XML(item.xml));
            return com;
        }

        static GObject CreateChild(UIPackage pkg, XElement e)
        {
            GObject obj = Attr(e, "src") != null ? FromSource(pkg, e) : NewOfKind(e.Name.LocalName);
            if (obj == null)
            {
                if (Attr(e, "src") == null) Debug.LogError("FairyGUI: unknown view element - " + e.Name.LocalName);
                return null;
            }
            if (obj is GList list)
            {
                list.defaultItem = Attr(e, "default");
                foreach (XElement i in e.Elements("item"))
                    if ((Attr(i, "src") != null ? FromSource(pkg, i) : list.GetFromPool(null)) is GObject entry) list.AddChild(Setup(entry, i));
            }
            return Setup(obj, e);
        }

        static void SetDisplay(GComponent com, GObject child, string display)
        {
            string[] parts = display.Split(':');
            child.displayController = com.GetController(parts[0]);
            child.displayPages = parts.Length > 1 ? parts[1].Split(',') : new string[0];
            if (child.displayController == null) Debug.LogError("FairyGUI: controller not found - " + parts[0] + " in " + com.name);
        }

        static GObject FromSource(UIPackage pkg, XElement e)
        {
            string src = Attr(e, "src"), other = Attr(e, "pkg");
            string dir = System.IO.Path.GetDirectoryName(pkg.assetPath).Replace('\\', '/');
            UIPackage from = other == null ? pkg : GetByName(other) ?? GetById(other) ?? AddPackage(dir.Length > 0 ? dir + "/" + other : other);
            PackageItem item = from.GetItem(src) ?? from.GetItemByName(src);
            if (item != null) return Create(item);
            Debug.LogError("FairyGUI: resource not found - " + src + " in " + from.name);
            return null;
        }

        static GObject Setup(GObject obj, XElement e)
        {
            if (Attr(e, "name") is string name) obj.name = name;
            if (Attr(e, "visible") == "false") obj.visible = false;
            if (Attr(e, "xy") is string xy) { float[] v = Floats(xy); obj.SetXY(v[0], v[1]); }
            if (Attr(e, "size") is string size) { float[] v = Floats(size); obj.SetSize(v[0], v[1]); }
            if (Attr(e, "text") is string text) obj.text = text;
            if (Attr(e, "icon") is string icon) obj.icon = icon;
            return obj;
        }

        static float[] Floats(string pair)
        {
            string[] parts = pair.Split(',');
            return new[] { float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture) };
        }
    }

    public static class UIObjectFactory
    {
        static readonly Dictionary<string, Type> extensions = new Dictionary<string, Type>();

        public static void SetPackageItemExtension(string url, Type type)
        {
            if (url == null) { Debug.LogError("FairyGUI: invalid url for " + type); return; }
            extensions[url] = type;
        }

        internal static Type GetExtension(string url) { return extensions.TryGetValue(url, out Type t) ? t : null; }
    }
}
