// Stand-in for the Unity engine (UnityEngine): Resources. Text data comes from the Resources folder copied beside
// the build; anything the project does not ship (models, effects, sprites, sounds) is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }
        public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text); } }
    }

    public static class Resources
    {
        static Resources() { Engine.Resetting += () => placeholders.Clear(); }

        static readonly string[] textKinds = { ".xml", ".txt", ".json", ".bytes", ".csv" };
        static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();

        public static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        // The start fills a prefab's placeholder with the objects and scripts the game expects on it.
        public static Action<string, GameObject> PrefabBuilder;

        // An object outside the scene, as a prefab's parts are.
        public static GameObject NewAsset(string name) { return new GameObject(name, true); }

        static TextAsset LoadText(string path)
        {
            foreach (string kind in textKinds)
            {
                string file = Path.Combine(Folder, path + kind);
                if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            }
            return null;
        }

        public static Object Load(string path) { return Load(path, typeof(GameObject)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type type)
        {
            if (path == null) return null;
            if (type == typeof(TextAsset)) return LoadText(path);
            string key = type.Name + ":" + path;
            if (placeholders.TryGetValue(key, out Object asset)) return asset;
            asset = type == typeof(GameObject) || type == typeof(Object)
                ? NewAsset(Path.GetFileName(path))
                : (Object)Activator.CreateInstance(type, true);
            asset.name = Path.GetFileName(path);
            if (asset is GameObject prefab) PrefabBuilder?.Invoke(path, prefab);
            placeholders[key] = asset;
            return asset;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return new ResourceRequest { asset = Load(path), progress = 1f, isDone = true };
        }

        public static void UnloadUnusedAssets() { }
    }

    // Art the project does not ship: blank placeholders of the asked type.
    public class Texture : Object { public int width { get; set; } public int height { get; set; } }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class Shader : Object { }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public Shader shader { get; set; }
        public void SetColor(string name, Color value) { color = value; }
        public void SetFloat(string name, float value) { }
    }

    public class AudioClip : Object { public float length { get { return 0f; } } }

    // Local file reads only (levels, images); a missing file gives an error text, as a failed download would.
    public class WWW : IDisposable
    {
        public WWW(string url)
        {
            string file = url.StartsWith("file://") ? url.Substring(7) : url;
            if (File.Exists(file)) bytes = File.ReadAllBytes(file);
            else error = "Couldn't open file " + url;
        }

        public byte[] bytes { get; private set; }
        public string error { get; private set; }
        public bool isDone { get { return true; } }
        public string text { get { return bytes == null ? "" : System.Text.Encoding.UTF8.GetString(bytes); } }
        public Texture2D texture { get { return new Texture2D(); } }
        public void Dispose() { }
    }
}
